#pragma warning disable 1591

namespace Belvino.AppInstaller {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseUpdaterClient : System.ServiceModel.ClientBase<Belvino.AppInstaller.ILicenseUpdater>, Belvino.AppInstaller.ILicenseUpdater {
        
        public LicenseUpdaterClient() {
        }
        
        public LicenseUpdaterClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseUpdaterClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseUpdaterClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseUpdaterClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool LicenseExists(Belvino.AppInstaller.LicenseKeyInfo licenseKey) {
            return base.Channel.LicenseExists(licenseKey);
        }
        
        public System.Threading.Tasks.Task<bool> LicenseExistsAsync(Belvino.AppInstaller.LicenseKeyInfo licenseKey) {
            return base.Channel.LicenseExistsAsync(licenseKey);
        }
        
        public string GetLicense(Belvino.AppInstaller.LicenseKeyInfo licenseKey) {
            return base.Channel.GetLicense(licenseKey);
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseAsync(Belvino.AppInstaller.LicenseKeyInfo licenseKey) {
            return base.Channel.GetLicenseAsync(licenseKey);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.CustomizationInfoContract Belvino.AppInstaller.ILicenseUpdater.GetCustomizations(Belvino.AppInstaller.LicenseIDInfo request) {
            return base.Channel.GetCustomizations(request);
        }
        
        public string GetCustomizations(System.Version InstalledVersion, ref int LicenseID, Belvino.AppInstaller.TileModuleEnum TileModule, out bool IsCustomized) {
            Belvino.AppInstaller.LicenseIDInfo inValue = new Belvino.AppInstaller.LicenseIDInfo();
            inValue.InstalledVersion = InstalledVersion;
            inValue.LicenseID = LicenseID;
            inValue.TileModule = TileModule;
            Belvino.AppInstaller.CustomizationInfoContract retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetCustomizations(inValue);
            LicenseID = retVal.LicenseID;
            IsCustomized = retVal.IsCustomized;
            return retVal.CustomizationUrl;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.CustomizationInfoContract> GetCustomizationsAsync(Belvino.AppInstaller.LicenseIDInfo request) {
            return base.Channel.GetCustomizationsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.VersionResponseInfo Belvino.AppInstaller.ILicenseUpdater.GetLastAvailableVersion(Belvino.AppInstaller.LicenseIDInfo request) {
            return base.Channel.GetLastAvailableVersion(request);
        }
        
        public string GetLastAvailableVersion(System.Version InstalledVersion, int LicenseID, Belvino.AppInstaller.TileModuleEnum TileModule, out System.Version LastVersion) {
            Belvino.AppInstaller.LicenseIDInfo inValue = new Belvino.AppInstaller.LicenseIDInfo();
            inValue.InstalledVersion = InstalledVersion;
            inValue.LicenseID = LicenseID;
            inValue.TileModule = TileModule;
            Belvino.AppInstaller.VersionResponseInfo retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetLastAvailableVersion(inValue);
            LastVersion = retVal.LastVersion;
            return retVal.LastRelease;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.VersionResponseInfo> GetLastAvailableVersionAsync(Belvino.AppInstaller.LicenseIDInfo request) {
            return base.Channel.GetLastAvailableVersionAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.AppTileInfoList Belvino.AppInstaller.ILicenseUpdater.GetCustomerAppTiles(Belvino.AppInstaller.AppTilesRequestInfo request) {
            return base.Channel.GetCustomerAppTiles(request);
        }
        
        public bool GetCustomerAppTiles(string AppInstallerVersion, string CustomerName, string Domain, out bool IsAppInstallerCorrect, out string[] AllowedReleaseLst, out bool BlockCustomizedUpdates, out string CustomizedUpdatesPassword, out Belvino.AppInstaller.AppTileInfo[] Data, out string Market, out bool UpdateAll) {
            Belvino.AppInstaller.AppTilesRequestInfo inValue = new Belvino.AppInstaller.AppTilesRequestInfo();
            inValue.AppInstallerVersion = AppInstallerVersion;
            inValue.CustomerName = CustomerName;
            inValue.Domain = Domain;
            Belvino.AppInstaller.AppTileInfoList retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetCustomerAppTiles(inValue);
            IsAppInstallerCorrect = retVal.IsAppInstallerCorrect;
            AllowedReleaseLst = retVal.AllowedReleaseLst;
            BlockCustomizedUpdates = retVal.BlockCustomizedUpdates;
            CustomizedUpdatesPassword = retVal.CustomizedUpdatesPassword;
            Data = retVal.Data;
            Market = retVal.Market;
            UpdateAll = retVal.UpdateAll;
            return retVal.AllowUpdates;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileInfoList> GetCustomerAppTilesAsync(Belvino.AppInstaller.AppTilesRequestInfo request) {
            return base.Channel.GetCustomerAppTilesAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.AppTileActionInfoList Belvino.AppInstaller.ILicenseUpdater.GetAppTileActions(Belvino.AppInstaller.AppTileActionListRequestInfo request) {
            return base.Channel.GetAppTileActions(request);
        }
        
        public Belvino.AppInstaller.AppTileInfo GetAppTileActions(System.Guid AppTileID, long ClientRevision, string ClientSvnUrl, string CustomerName, string InstallPath, bool IsSvnUrlSame, string PCName, long ServerRevision, out Belvino.AppInstaller.AppTileActionInfo[] Data) {
            Belvino.AppInstaller.AppTileActionListRequestInfo inValue = new Belvino.AppInstaller.AppTileActionListRequestInfo();
            inValue.AppTileID = AppTileID;
            inValue.ClientRevision = ClientRevision;
            inValue.ClientSvnUrl = ClientSvnUrl;
            inValue.CustomerName = CustomerName;
            inValue.InstallPath = InstallPath;
            inValue.IsSvnUrlSame = IsSvnUrlSame;
            inValue.PCName = PCName;
            inValue.ServerRevision = ServerRevision;
            Belvino.AppInstaller.AppTileActionInfoList retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetAppTileActions(inValue);
            Data = retVal.Data;
            return retVal.ClientInstalledTile;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileActionInfoList> GetAppTileActionsAsync(Belvino.AppInstaller.AppTileActionListRequestInfo request) {
            return base.Channel.GetAppTileActionsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.StoreActionHistoryLogResponse Belvino.AppInstaller.ILicenseUpdater.StoreActionHistoryLog(Belvino.AppInstaller.HistoryLogRequestInfo request) {
            return base.Channel.StoreActionHistoryLog(request);
        }
        
        public void StoreActionHistoryLog(Belvino.AppInstaller.TileActionEnum Action, System.Guid AppTileID, string CustomerDomain, string CustomerInstallPath, string CustomerName, string CustomerPC, string Environment, Belvino.AppInstaller.SvnRevisionInfo NextRevision, Belvino.AppInstaller.SvnRevisionInfo PrevRevision, string UserName) {
            Belvino.AppInstaller.HistoryLogRequestInfo inValue = new Belvino.AppInstaller.HistoryLogRequestInfo();
            inValue.Action = Action;
            inValue.AppTileID = AppTileID;
            inValue.CustomerDomain = CustomerDomain;
            inValue.CustomerInstallPath = CustomerInstallPath;
            inValue.CustomerName = CustomerName;
            inValue.CustomerPC = CustomerPC;
            inValue.Environment = Environment;
            inValue.NextRevision = NextRevision;
            inValue.PrevRevision = PrevRevision;
            inValue.UserName = UserName;
            ((Belvino.AppInstaller.ILicenseUpdater)(this)).StoreActionHistoryLog(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Belvino.AppInstaller.StoreActionHistoryLogResponse> Belvino.AppInstaller.ILicenseUpdater.StoreActionHistoryLogAsync(Belvino.AppInstaller.HistoryLogRequestInfo request) {
            return base.Channel.StoreActionHistoryLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.StoreActionHistoryLogResponse> StoreActionHistoryLogAsync(Belvino.AppInstaller.TileActionEnum Action, System.Guid AppTileID, string CustomerDomain, string CustomerInstallPath, string CustomerName, string CustomerPC, string Environment, Belvino.AppInstaller.SvnRevisionInfo NextRevision, Belvino.AppInstaller.SvnRevisionInfo PrevRevision, string UserName) {
            Belvino.AppInstaller.HistoryLogRequestInfo inValue = new Belvino.AppInstaller.HistoryLogRequestInfo();
            inValue.Action = Action;
            inValue.AppTileID = AppTileID;
            inValue.CustomerDomain = CustomerDomain;
            inValue.CustomerInstallPath = CustomerInstallPath;
            inValue.CustomerName = CustomerName;
            inValue.CustomerPC = CustomerPC;
            inValue.Environment = Environment;
            inValue.NextRevision = NextRevision;
            inValue.PrevRevision = PrevRevision;
            inValue.UserName = UserName;
            return ((Belvino.AppInstaller.ILicenseUpdater)(this)).StoreActionHistoryLogAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.InsertProductStatisticsResponse Belvino.AppInstaller.ILicenseUpdater.InsertProductStatistics(Belvino.AppInstaller.CustomerStatisticsLogInfo request) {
            return base.Channel.InsertProductStatistics(request);
        }
        
        public void InsertProductStatistics(System.Nullable<int> APS_Equipment, System.Nullable<int> APS_Tools, System.Nullable<int> ActiveEmployees, System.Nullable<int> ActiveEquipment, System.Nullable<int> ActiveUsers, System.DateTime Created, int CustomerID, string DataSourceName, string EnvironmentType, System.Nullable<int> InactiveEmployees, System.Nullable<int> InactiveEquipment, System.Nullable<int> InactiveUsers, int LicenceID, string Product, string SiteName, string SourceDatabase, System.Nullable<decimal> TransactionEmployeeCount, System.Nullable<decimal> TransactionErrorCount, System.Nullable<decimal> TransactionLabourTimeCount, System.Nullable<decimal> TransactionLabourTimeSum, System.Nullable<decimal> TransactionMachineCount, System.Nullable<decimal> TransactionMachineTimeCount, System.Nullable<decimal> TransactionMachineTimeSum, System.Nullable<decimal> TransactionMaterialIssueCount, System.Nullable<decimal> TransactionMaterialRejectCount, System.Nullable<decimal> TransactionProductionIssueCount, System.Nullable<decimal> TransactionQuantityCount, System.Nullable<decimal> TransactionScrapCount, System.Nullable<decimal> TransactionTaskCount, System.Nullable<decimal> TransactionTotalCount, System.DateTime TransactionsPeriodEnd, System.DateTime TransactionsPeriodStart, string Version) {
            Belvino.AppInstaller.CustomerStatisticsLogInfo inValue = new Belvino.AppInstaller.CustomerStatisticsLogInfo();
            inValue.APS_Equipment = APS_Equipment;
            inValue.APS_Tools = APS_Tools;
            inValue.ActiveEmployees = ActiveEmployees;
            inValue.ActiveEquipment = ActiveEquipment;
            inValue.ActiveUsers = ActiveUsers;
            inValue.Created = Created;
            inValue.CustomerID = CustomerID;
            inValue.DataSourceName = DataSourceName;
            inValue.EnvironmentType = EnvironmentType;
            inValue.InactiveEmployees = InactiveEmployees;
            inValue.InactiveEquipment = InactiveEquipment;
            inValue.InactiveUsers = InactiveUsers;
            inValue.LicenceID = LicenceID;
            inValue.Product = Product;
            inValue.SiteName = SiteName;
            inValue.SourceDatabase = SourceDatabase;
            inValue.TransactionEmployeeCount = TransactionEmployeeCount;
            inValue.TransactionErrorCount = TransactionErrorCount;
            inValue.TransactionLabourTimeCount = TransactionLabourTimeCount;
            inValue.TransactionLabourTimeSum = TransactionLabourTimeSum;
            inValue.TransactionMachineCount = TransactionMachineCount;
            inValue.TransactionMachineTimeCount = TransactionMachineTimeCount;
            inValue.TransactionMachineTimeSum = TransactionMachineTimeSum;
            inValue.TransactionMaterialIssueCount = TransactionMaterialIssueCount;
            inValue.TransactionMaterialRejectCount = TransactionMaterialRejectCount;
            inValue.TransactionProductionIssueCount = TransactionProductionIssueCount;
            inValue.TransactionQuantityCount = TransactionQuantityCount;
            inValue.TransactionScrapCount = TransactionScrapCount;
            inValue.TransactionTaskCount = TransactionTaskCount;
            inValue.TransactionTotalCount = TransactionTotalCount;
            inValue.TransactionsPeriodEnd = TransactionsPeriodEnd;
            inValue.TransactionsPeriodStart = TransactionsPeriodStart;
            inValue.Version = Version;
            ((Belvino.AppInstaller.ILicenseUpdater)(this)).InsertProductStatistics(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Belvino.AppInstaller.InsertProductStatisticsResponse> Belvino.AppInstaller.ILicenseUpdater.InsertProductStatisticsAsync(Belvino.AppInstaller.CustomerStatisticsLogInfo request) {
            return base.Channel.InsertProductStatisticsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.InsertProductStatisticsResponse> InsertProductStatisticsAsync(System.Nullable<int> APS_Equipment, System.Nullable<int> APS_Tools, System.Nullable<int> ActiveEmployees, System.Nullable<int> ActiveEquipment, System.Nullable<int> ActiveUsers, System.DateTime Created, int CustomerID, string DataSourceName, string EnvironmentType, System.Nullable<int> InactiveEmployees, System.Nullable<int> InactiveEquipment, System.Nullable<int> InactiveUsers, int LicenceID, string Product, string SiteName, string SourceDatabase, System.Nullable<decimal> TransactionEmployeeCount, System.Nullable<decimal> TransactionErrorCount, System.Nullable<decimal> TransactionLabourTimeCount, System.Nullable<decimal> TransactionLabourTimeSum, System.Nullable<decimal> TransactionMachineCount, System.Nullable<decimal> TransactionMachineTimeCount, System.Nullable<decimal> TransactionMachineTimeSum, System.Nullable<decimal> TransactionMaterialIssueCount, System.Nullable<decimal> TransactionMaterialRejectCount, System.Nullable<decimal> TransactionProductionIssueCount, System.Nullable<decimal> TransactionQuantityCount, System.Nullable<decimal> TransactionScrapCount, System.Nullable<decimal> TransactionTaskCount, System.Nullable<decimal> TransactionTotalCount, System.DateTime TransactionsPeriodEnd, System.DateTime TransactionsPeriodStart, string Version) {
            Belvino.AppInstaller.CustomerStatisticsLogInfo inValue = new Belvino.AppInstaller.CustomerStatisticsLogInfo();
            inValue.APS_Equipment = APS_Equipment;
            inValue.APS_Tools = APS_Tools;
            inValue.ActiveEmployees = ActiveEmployees;
            inValue.ActiveEquipment = ActiveEquipment;
            inValue.ActiveUsers = ActiveUsers;
            inValue.Created = Created;
            inValue.CustomerID = CustomerID;
            inValue.DataSourceName = DataSourceName;
            inValue.EnvironmentType = EnvironmentType;
            inValue.InactiveEmployees = InactiveEmployees;
            inValue.InactiveEquipment = InactiveEquipment;
            inValue.InactiveUsers = InactiveUsers;
            inValue.LicenceID = LicenceID;
            inValue.Product = Product;
            inValue.SiteName = SiteName;
            inValue.SourceDatabase = SourceDatabase;
            inValue.TransactionEmployeeCount = TransactionEmployeeCount;
            inValue.TransactionErrorCount = TransactionErrorCount;
            inValue.TransactionLabourTimeCount = TransactionLabourTimeCount;
            inValue.TransactionLabourTimeSum = TransactionLabourTimeSum;
            inValue.TransactionMachineCount = TransactionMachineCount;
            inValue.TransactionMachineTimeCount = TransactionMachineTimeCount;
            inValue.TransactionMachineTimeSum = TransactionMachineTimeSum;
            inValue.TransactionMaterialIssueCount = TransactionMaterialIssueCount;
            inValue.TransactionMaterialRejectCount = TransactionMaterialRejectCount;
            inValue.TransactionProductionIssueCount = TransactionProductionIssueCount;
            inValue.TransactionQuantityCount = TransactionQuantityCount;
            inValue.TransactionScrapCount = TransactionScrapCount;
            inValue.TransactionTaskCount = TransactionTaskCount;
            inValue.TransactionTotalCount = TransactionTotalCount;
            inValue.TransactionsPeriodEnd = TransactionsPeriodEnd;
            inValue.TransactionsPeriodStart = TransactionsPeriodStart;
            inValue.Version = Version;
            return ((Belvino.AppInstaller.ILicenseUpdater)(this)).InsertProductStatisticsAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.AppTileInfo1 Belvino.AppInstaller.ILicenseUpdater.GetSilentCustomerAppTile(Belvino.AppInstaller.SilentInstallerRequestInfo request) {
            return base.Channel.GetSilentCustomerAppTile(request);
        }
        
        public System.Guid GetSilentCustomerAppTile(string Area, string CustomerInstallPath, string CustomerName, string CustomerPC, ref string Environment, string Module, int SvnRevision, out string BackColor, out string Code, out string CustomizationUrl, out string Description, out string ForeColor, out bool IsCustomized, out byte[] LogoStream, out int ModuleID, out string Name, out string SvnLogin, out string SvnPassword, out Belvino.AppInstaller.SvnRevisionInfo[] SvnRevisionLst, out string SvnServerUrl, out string TileModule, out string Version) {
            Belvino.AppInstaller.SilentInstallerRequestInfo inValue = new Belvino.AppInstaller.SilentInstallerRequestInfo();
            inValue.Area = Area;
            inValue.CustomerInstallPath = CustomerInstallPath;
            inValue.CustomerName = CustomerName;
            inValue.CustomerPC = CustomerPC;
            inValue.Environment = Environment;
            inValue.Module = Module;
            inValue.SvnRevision = SvnRevision;
            Belvino.AppInstaller.AppTileInfo1 retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetSilentCustomerAppTile(inValue);
            BackColor = retVal.BackColor;
            Code = retVal.Code;
            CustomizationUrl = retVal.CustomizationUrl;
            Description = retVal.Description;
            Environment = retVal.Environment;
            ForeColor = retVal.ForeColor;
            IsCustomized = retVal.IsCustomized;
            LogoStream = retVal.LogoStream;
            ModuleID = retVal.ModuleID;
            Name = retVal.Name;
            SvnLogin = retVal.SvnLogin;
            SvnPassword = retVal.SvnPassword;
            SvnRevisionLst = retVal.SvnRevisionLst;
            SvnServerUrl = retVal.SvnServerUrl;
            TileModule = retVal.TileModule;
            Version = retVal.Version;
            return retVal.ID;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileInfo1> GetSilentCustomerAppTileAsync(Belvino.AppInstaller.SilentInstallerRequestInfo request) {
            return base.Channel.GetSilentCustomerAppTileAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Belvino.AppInstaller.InstalledTileInfo Belvino.AppInstaller.ILicenseUpdater.GetSilentTileInstalledInfo(Belvino.AppInstaller.SilentInstallerRequestInfo request) {
            return base.Channel.GetSilentTileInstalledInfo(request);
        }
        
        public string GetSilentTileInstalledInfo(ref string Area, ref string CustomerInstallPath, ref string CustomerName, ref string CustomerPC, ref string Environment, ref string Module, int SvnRevision, out System.Guid AppTileID, out string BuildVersion, out int LicenseID, out string MarketName, out string Release, out string Revision, out System.Nullable<int> SvnRevision1) {
            Belvino.AppInstaller.SilentInstallerRequestInfo inValue = new Belvino.AppInstaller.SilentInstallerRequestInfo();
            inValue.Area = Area;
            inValue.CustomerInstallPath = CustomerInstallPath;
            inValue.CustomerName = CustomerName;
            inValue.CustomerPC = CustomerPC;
            inValue.Environment = Environment;
            inValue.Module = Module;
            inValue.SvnRevision = SvnRevision;
            Belvino.AppInstaller.InstalledTileInfo retVal = ((Belvino.AppInstaller.ILicenseUpdater)(this)).GetSilentTileInstalledInfo(inValue);
            AppTileID = retVal.AppTileID;
            Area = retVal.Area;
            BuildVersion = retVal.BuildVersion;
            CustomerInstallPath = retVal.CustomerInstallPath;
            CustomerName = retVal.CustomerName;
            CustomerPC = retVal.CustomerPC;
            Environment = retVal.Environment;
            LicenseID = retVal.LicenseID;
            MarketName = retVal.MarketName;
            Module = retVal.Module;
            Release = retVal.Release;
            Revision = retVal.Revision;
            SvnRevision1 = retVal.SvnRevision;
            return retVal.Action;
        }
        
        public System.Threading.Tasks.Task<Belvino.AppInstaller.InstalledTileInfo> GetSilentTileInstalledInfoAsync(Belvino.AppInstaller.SilentInstallerRequestInfo request) {
            return base.Channel.GetSilentTileInstalledInfoAsync(request);
        }
    }
}

#pragma warning restore 1591
