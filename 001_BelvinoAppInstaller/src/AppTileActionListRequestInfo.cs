#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppTileActionListRequestInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AppTileActionListRequestInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid AppTileID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public long ClientRevision;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string ClientSvnUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string CustomerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string InstallPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public bool IsSvnUrlSame;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string PCName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public long ServerRevision;
        
        public AppTileActionListRequestInfo() {
        }
        
        public AppTileActionListRequestInfo(System.Guid AppTileID, long ClientRevision, string ClientSvnUrl, string CustomerName, string InstallPath, bool IsSvnUrlSame, string PCName, long ServerRevision) {
            this.AppTileID = AppTileID;
            this.ClientRevision = ClientRevision;
            this.ClientSvnUrl = ClientSvnUrl;
            this.CustomerName = CustomerName;
            this.InstallPath = InstallPath;
            this.IsSvnUrlSame = IsSvnUrlSame;
            this.PCName = PCName;
            this.ServerRevision = ServerRevision;
        }
    }
}

#pragma warning restore 1591
