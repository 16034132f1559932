#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertProductStatisticsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class InsertProductStatisticsResponse {
        
        public InsertProductStatisticsResponse() {
        }
    }
}

#pragma warning restore 1591
