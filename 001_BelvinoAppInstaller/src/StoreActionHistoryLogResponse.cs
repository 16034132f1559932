#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StoreActionHistoryLogResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class StoreActionHistoryLogResponse {
        
        public StoreActionHistoryLogResponse() {
        }
    }
}

#pragma warning restore 1591
