namespace Belvino.AppInstaller
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Belvino.AppInstaller.ILicenseUpdater")]
    public interface ILicenseUpdater
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/LicenseExists", ReplyAction="http://tempuri.org/ILicenseUpdater/LicenseExistsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/LicenseExistsResultDescriptionFault", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        bool LicenseExists(LicenseKeyInfo licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/LicenseExists", ReplyAction="http://tempuri.org/ILicenseUpdater/LicenseExistsResponse")]
        System.Threading.Tasks.Task<bool> LicenseExistsAsync(LicenseKeyInfo licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetLicense", ReplyAction="http://tempuri.org/ILicenseUpdater/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetLicenseResultDescriptionFault", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        string GetLicense(LicenseKeyInfo licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetLicense", ReplyAction="http://tempuri.org/ILicenseUpdater/GetLicenseResponse")]
        System.Threading.Tasks.Task<string> GetLicenseAsync(LicenseKeyInfo licenseKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetCustomizations", ReplyAction="http://tempuri.org/ILicenseUpdater/GetCustomizationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetCustomizationsResultDescriptionFault", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.CustomizationInfoContract GetCustomizations(Belvino.AppInstaller.LicenseIDInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetCustomizations", ReplyAction="http://tempuri.org/ILicenseUpdater/GetCustomizationsResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.CustomizationInfoContract> GetCustomizationsAsync(Belvino.AppInstaller.LicenseIDInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetLastAvailableVersion", ReplyAction="http://tempuri.org/ILicenseUpdater/GetLastAvailableVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetLastAvailableVersionResultDescriptionFault" +
            "", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.VersionResponseInfo GetLastAvailableVersion(Belvino.AppInstaller.LicenseIDInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetLastAvailableVersion", ReplyAction="http://tempuri.org/ILicenseUpdater/GetLastAvailableVersionResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.VersionResponseInfo> GetLastAvailableVersionAsync(Belvino.AppInstaller.LicenseIDInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetCustomerAppTiles", ReplyAction="http://tempuri.org/ILicenseUpdater/GetCustomerAppTilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetCustomerAppTilesResultDescriptionFault", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.AppTileInfoList GetCustomerAppTiles(Belvino.AppInstaller.AppTilesRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetCustomerAppTiles", ReplyAction="http://tempuri.org/ILicenseUpdater/GetCustomerAppTilesResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileInfoList> GetCustomerAppTilesAsync(Belvino.AppInstaller.AppTilesRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetAppTileActions", ReplyAction="http://tempuri.org/ILicenseUpdater/GetAppTileActionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetAppTileActionsResultDescriptionFault", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.AppTileActionInfoList GetAppTileActions(Belvino.AppInstaller.AppTileActionListRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetAppTileActions", ReplyAction="http://tempuri.org/ILicenseUpdater/GetAppTileActionsResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileActionInfoList> GetAppTileActionsAsync(Belvino.AppInstaller.AppTileActionListRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/StoreActionHistoryLog", ReplyAction="http://tempuri.org/ILicenseUpdater/StoreActionHistoryLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/StoreActionHistoryLogResultDescriptionFault" +
            "", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.StoreActionHistoryLogResponse StoreActionHistoryLog(Belvino.AppInstaller.HistoryLogRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/StoreActionHistoryLog", ReplyAction="http://tempuri.org/ILicenseUpdater/StoreActionHistoryLogResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.StoreActionHistoryLogResponse> StoreActionHistoryLogAsync(Belvino.AppInstaller.HistoryLogRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/InsertProductStatistics", ReplyAction="http://tempuri.org/ILicenseUpdater/InsertProductStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/InsertProductStatisticsResultDescriptionFault" +
            "", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.InsertProductStatisticsResponse InsertProductStatistics(Belvino.AppInstaller.CustomerStatisticsLogInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/InsertProductStatistics", ReplyAction="http://tempuri.org/ILicenseUpdater/InsertProductStatisticsResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.InsertProductStatisticsResponse> InsertProductStatisticsAsync(Belvino.AppInstaller.CustomerStatisticsLogInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetSilentCustomerAppTile", ReplyAction="http://tempuri.org/ILicenseUpdater/GetSilentCustomerAppTileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetSilentCustomerAppTileResultDescriptionFa" +
            "ult", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.AppTileInfo1 GetSilentCustomerAppTile(Belvino.AppInstaller.SilentInstallerRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetSilentCustomerAppTile", ReplyAction="http://tempuri.org/ILicenseUpdater/GetSilentCustomerAppTileResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.AppTileInfo1> GetSilentCustomerAppTileAsync(Belvino.AppInstaller.SilentInstallerRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetSilentTileInstalledInfo", ReplyAction="http://tempuri.org/ILicenseUpdater/GetSilentTileInstalledInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Belvino.AppInstaller.ResultDescription), Action="http://tempuri.org/ILicenseUpdater/GetSilentTileInstalledInfoResultDescriptionFa" +
            "ult", Name="ResultDescription", Namespace="http://schemas.datacontract.org/2004/07/Belvino.LicenseUpdateService.Data")]
        Belvino.AppInstaller.InstalledTileInfo GetSilentTileInstalledInfo(Belvino.AppInstaller.SilentInstallerRequestInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseUpdater/GetSilentTileInstalledInfo", ReplyAction="http://tempuri.org/ILicenseUpdater/GetSilentTileInstalledInfoResponse")]
        System.Threading.Tasks.Task<Belvino.AppInstaller.InstalledTileInfo> GetSilentTileInstalledInfoAsync(Belvino.AppInstaller.SilentInstallerRequestInfo request);
    }
}
