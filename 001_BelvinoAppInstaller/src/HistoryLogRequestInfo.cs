#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HistoryLogRequestInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class HistoryLogRequestInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public TileActionEnum Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid AppTileID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CustomerDomain;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string CustomerInstallPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string CustomerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string CustomerPC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Environment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public SvnRevisionInfo NextRevision;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public SvnRevisionInfo PrevRevision;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string UserName;
        
        public HistoryLogRequestInfo() {
        }
        
        public HistoryLogRequestInfo(TileActionEnum Action, System.Guid AppTileID, string CustomerDomain, string CustomerInstallPath, string CustomerName, string CustomerPC, string Environment, SvnRevisionInfo NextRevision, SvnRevisionInfo PrevRevision, string UserName) {
            this.Action = Action;
            this.AppTileID = AppTileID;
            this.CustomerDomain = CustomerDomain;
            this.CustomerInstallPath = CustomerInstallPath;
            this.CustomerName = CustomerName;
            this.CustomerPC = CustomerPC;
            this.Environment = Environment;
            this.NextRevision = NextRevision;
            this.PrevRevision = PrevRevision;
            this.UserName = UserName;
        }
    }
}

#pragma warning restore 1591
