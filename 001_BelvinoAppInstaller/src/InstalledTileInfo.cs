#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InstalledTileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class InstalledTileInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Action;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid AppTileID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Area;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string BuildVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string CustomerInstallPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string CustomerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string CustomerPC;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string Environment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int LicenseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string MarketName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string Module;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string Release;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string Revision;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public System.Nullable<int> SvnRevision;
        
        public InstalledTileInfo() {
        }
        
        public InstalledTileInfo(string Action, System.Guid AppTileID, string Area, string BuildVersion, string CustomerInstallPath, string CustomerName, string CustomerPC, string Environment, int LicenseID, string MarketName, string Module, string Release, string Revision, System.Nullable<int> SvnRevision) {
            this.Action = Action;
            this.AppTileID = AppTileID;
            this.Area = Area;
            this.BuildVersion = BuildVersion;
            this.CustomerInstallPath = CustomerInstallPath;
            this.CustomerName = CustomerName;
            this.CustomerPC = CustomerPC;
            this.Environment = Environment;
            this.LicenseID = LicenseID;
            this.MarketName = MarketName;
            this.Module = Module;
            this.Release = Release;
            this.Revision = Revision;
            this.SvnRevision = SvnRevision;
        }
    }
}

#pragma warning restore 1591
