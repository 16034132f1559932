#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VersionResponseInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class VersionResponseInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string LastRelease;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Version LastVersion;
        
        public VersionResponseInfo() {
        }
        
        public VersionResponseInfo(string LastRelease, System.Version LastVersion) {
            this.LastRelease = LastRelease;
            this.LastVersion = LastVersion;
        }
    }
}

#pragma warning restore 1591
