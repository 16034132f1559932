#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SilentInstallerRequestInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SilentInstallerRequestInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Area;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string CustomerInstallPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CustomerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string CustomerPC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Environment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string Module;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int SvnRevision;
        
        public SilentInstallerRequestInfo() {
        }
        
        public SilentInstallerRequestInfo(string Area, string CustomerInstallPath, string CustomerName, string CustomerPC, string Environment, string Module, int SvnRevision) {
            this.Area = Area;
            this.CustomerInstallPath = CustomerInstallPath;
            this.CustomerName = CustomerName;
            this.CustomerPC = CustomerPC;
            this.Environment = Environment;
            this.Module = Module;
            this.SvnRevision = SvnRevision;
        }
    }
}

#pragma warning restore 1591
