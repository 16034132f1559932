// Stand-in for the vendor's licensing server, which can't be had. It implements the installer's
// ILicenseUpdater contract and refuses every request with ErrorCode NoLicense, so the licence
// check stays in force: no answer of it unlocks a product.
using System.ServiceModel;
using System.Threading.Tasks;
using Belvino.AppInstaller;

namespace Belvino.Stubs
{
    public class LicenseUpdaterService : ILicenseUpdater
    {
        #region Public Methods

        public bool LicenseExists(LicenseKeyInfo licenseKey)
        {
            throw Refuse();
        }

        public Task<bool> LicenseExistsAsync(LicenseKeyInfo licenseKey)
        {
            throw Refuse();
        }

        public string GetLicense(LicenseKeyInfo licenseKey)
        {
            throw Refuse();
        }

        public Task<string> GetLicenseAsync(LicenseKeyInfo licenseKey)
        {
            throw Refuse();
        }

        public CustomizationInfoContract GetCustomizations(LicenseIDInfo request)
        {
            throw Refuse();
        }

        public Task<CustomizationInfoContract> GetCustomizationsAsync(LicenseIDInfo request)
        {
            throw Refuse();
        }

        public VersionResponseInfo GetLastAvailableVersion(LicenseIDInfo request)
        {
            throw Refuse();
        }

        public Task<VersionResponseInfo> GetLastAvailableVersionAsync(LicenseIDInfo request)
        {
            throw Refuse();
        }

        public AppTileInfoList GetCustomerAppTiles(AppTilesRequestInfo request)
        {
            throw Refuse();
        }

        public Task<AppTileInfoList> GetCustomerAppTilesAsync(AppTilesRequestInfo request)
        {
            throw Refuse();
        }

        public AppTileActionInfoList GetAppTileActions(AppTileActionListRequestInfo request)
        {
            throw Refuse();
        }

        public Task<AppTileActionInfoList> GetAppTileActionsAsync(AppTileActionListRequestInfo request)
        {
            throw Refuse();
        }

        public StoreActionHistoryLogResponse StoreActionHistoryLog(HistoryLogRequestInfo request)
        {
            throw Refuse();
        }

        public Task<StoreActionHistoryLogResponse> StoreActionHistoryLogAsync(HistoryLogRequestInfo request)
        {
            throw Refuse();
        }

        public InsertProductStatisticsResponse InsertProductStatistics(CustomerStatisticsLogInfo request)
        {
            throw Refuse();
        }

        public Task<InsertProductStatisticsResponse> InsertProductStatisticsAsync(CustomerStatisticsLogInfo request)
        {
            throw Refuse();
        }

        public AppTileInfo1 GetSilentCustomerAppTile(SilentInstallerRequestInfo request)
        {
            throw Refuse();
        }

        public Task<AppTileInfo1> GetSilentCustomerAppTileAsync(SilentInstallerRequestInfo request)
        {
            throw Refuse();
        }

        public InstalledTileInfo GetSilentTileInstalledInfo(SilentInstallerRequestInfo request)
        {
            throw Refuse();
        }

        public Task<InstalledTileInfo> GetSilentTileInstalledInfoAsync(SilentInstallerRequestInfo request)
        {
            throw Refuse();
        }

        #endregion Public Methods

        #region Private Methods

        private static FaultException<ResultDescription> Refuse()
        {
            return new FaultException<ResultDescription>(new ResultDescription { ErrorCode = ErrorCode.NoLicense }, "No active license.");
        }

        #endregion Private Methods
    }
}
