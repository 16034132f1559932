#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppTileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AppTileInfo1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public System.Guid ID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string BackColor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Code;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string CustomizationUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Description;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Environment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string ForeColor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public bool IsCustomized;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public byte[] LogoStream;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public int ModuleID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string Name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string SvnLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string SvnPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public SvnRevisionInfo[] SvnRevisionLst;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string SvnServerUrl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        public string TileModule;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=15)]
        public string Version;
        
        public AppTileInfo1() {
        }
        
        public AppTileInfo1(System.Guid ID, string BackColor, string Code, string CustomizationUrl, string Description, string Environment, string ForeColor, bool IsCustomized, byte[] LogoStream, int ModuleID, string Name, string SvnLogin, string SvnPassword, SvnRevisionInfo[] SvnRevisionLst, string SvnServerUrl, string TileModule, string Version) {
            this.ID = ID;
            this.BackColor = BackColor;
            this.Code = Code;
            this.CustomizationUrl = CustomizationUrl;
            this.Description = Description;
            this.Environment = Environment;
            this.ForeColor = ForeColor;
            this.IsCustomized = IsCustomized;
            this.LogoStream = LogoStream;
            this.ModuleID = ModuleID;
            this.Name = Name;
            this.SvnLogin = SvnLogin;
            this.SvnPassword = SvnPassword;
            this.SvnRevisionLst = SvnRevisionLst;
            this.SvnServerUrl = SvnServerUrl;
            this.TileModule = TileModule;
            this.Version = Version;
        }
    }
}

#pragma warning restore 1591
