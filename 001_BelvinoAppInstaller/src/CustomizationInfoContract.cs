#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomizationInfoContract", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CustomizationInfoContract {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string CustomizationUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool IsCustomized;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int LicenseID;
        
        public CustomizationInfoContract() {
        }
        
        public CustomizationInfoContract(string CustomizationUrl, bool IsCustomized, int LicenseID) {
            this.CustomizationUrl = CustomizationUrl;
            this.IsCustomized = IsCustomized;
            this.LicenseID = LicenseID;
        }
    }
}

#pragma warning restore 1591
