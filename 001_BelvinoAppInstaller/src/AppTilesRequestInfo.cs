#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppTilesRequestInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AppTilesRequestInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AppInstallerVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string CustomerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Domain;
        
        public AppTilesRequestInfo() {
        }
        
        public AppTilesRequestInfo(string AppInstallerVersion, string CustomerName, string Domain) {
            this.AppInstallerVersion = AppInstallerVersion;
            this.CustomerName = CustomerName;
            this.Domain = Domain;
        }
    }
}

#pragma warning restore 1591
