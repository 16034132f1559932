#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppTileActionInfoList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AppTileActionInfoList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AppTileInfo ClientInstalledTile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AppTileActionInfo[] Data;
        
        public AppTileActionInfoList() {
        }
        
        public AppTileActionInfoList(AppTileInfo ClientInstalledTile, AppTileActionInfo[] Data) {
            this.ClientInstalledTile = ClientInstalledTile;
            this.Data = Data;
        }
    }
}

#pragma warning restore 1591
