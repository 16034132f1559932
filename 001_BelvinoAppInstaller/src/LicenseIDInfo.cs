#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LicenseIDInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LicenseIDInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Version InstalledVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int LicenseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public TileModuleEnum TileModule;
        
        public LicenseIDInfo() {
        }
        
        public LicenseIDInfo(System.Version InstalledVersion, int LicenseID, TileModuleEnum TileModule) {
            this.InstalledVersion = InstalledVersion;
            this.LicenseID = LicenseID;
            this.TileModule = TileModule;
        }
    }
}

#pragma warning restore 1591
