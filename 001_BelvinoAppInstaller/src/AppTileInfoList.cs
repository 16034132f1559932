#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppTileInfoList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AppTileInfoList {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public bool AllowUpdates;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public bool IsAppInstallerCorrect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] AllowedReleaseLst;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool BlockCustomizedUpdates;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CustomizedUpdatesPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public AppTileInfo[] Data;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Market;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public bool UpdateAll;
        
        public AppTileInfoList() {
        }
        
        public AppTileInfoList(bool AllowUpdates, bool IsAppInstallerCorrect, string[] AllowedReleaseLst, bool BlockCustomizedUpdates, string CustomizedUpdatesPassword, AppTileInfo[] Data, string Market, bool UpdateAll) {
            this.AllowUpdates = AllowUpdates;
            this.IsAppInstallerCorrect = IsAppInstallerCorrect;
            this.AllowedReleaseLst = AllowedReleaseLst;
            this.BlockCustomizedUpdates = BlockCustomizedUpdates;
            this.CustomizedUpdatesPassword = CustomizedUpdatesPassword;
            this.Data = Data;
            this.Market = Market;
            this.UpdateAll = UpdateAll;
        }
    }
}

#pragma warning restore 1591
