#pragma warning disable 1591

namespace Belvino.AppInstaller {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CustomerStatisticsLogInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CustomerStatisticsLogInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Nullable<int> APS_Equipment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Nullable<int> APS_Tools;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.Nullable<int> ActiveEmployees;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.Nullable<int> ActiveEquipment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public System.Nullable<int> ActiveUsers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public System.DateTime Created;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public int CustomerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string DataSourceName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string EnvironmentType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public System.Nullable<int> InactiveEmployees;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public System.Nullable<int> InactiveEquipment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public System.Nullable<int> InactiveUsers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public int LicenceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string Product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        public string SiteName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=15)]
        public string SourceDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=16)]
        public System.Nullable<decimal> TransactionEmployeeCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=17)]
        public System.Nullable<decimal> TransactionErrorCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=18)]
        public System.Nullable<decimal> TransactionLabourTimeCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=19)]
        public System.Nullable<decimal> TransactionLabourTimeSum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=20)]
        public System.Nullable<decimal> TransactionMachineCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=21)]
        public System.Nullable<decimal> TransactionMachineTimeCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=22)]
        public System.Nullable<decimal> TransactionMachineTimeSum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=23)]
        public System.Nullable<decimal> TransactionMaterialIssueCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=24)]
        public System.Nullable<decimal> TransactionMaterialRejectCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=25)]
        public System.Nullable<decimal> TransactionProductionIssueCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=26)]
        public System.Nullable<decimal> TransactionQuantityCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=27)]
        public System.Nullable<decimal> TransactionScrapCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=28)]
        public System.Nullable<decimal> TransactionTaskCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=29)]
        public System.Nullable<decimal> TransactionTotalCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=30)]
        public System.DateTime TransactionsPeriodEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=31)]
        public System.DateTime TransactionsPeriodStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=32)]
        public string Version;
        
        public CustomerStatisticsLogInfo() {
        }
        
        public CustomerStatisticsLogInfo(System.Nullable<int> APS_Equipment, System.Nullable<int> APS_Tools, System.Nullable<int> ActiveEmployees, System.Nullable<int> ActiveEquipment, System.Nullable<int> ActiveUsers, System.DateTime Created, int CustomerID, string DataSourceName, string EnvironmentType, System.Nullable<int> InactiveEmployees, System.Nullable<int> InactiveEquipment, System.Nullable<int> InactiveUsers, int LicenceID, string Product, string SiteName, string SourceDatabase, System.Nullable<decimal> TransactionEmployeeCount, System.Nullable<decimal> TransactionErrorCount, System.Nullable<decimal> TransactionLabourTimeCount, System.Nullable<decimal> TransactionLabourTimeSum, System.Nullable<decimal> TransactionMachineCount, System.Nullable<decimal> TransactionMachineTimeCount, System.Nullable<decimal> TransactionMachineTimeSum, System.Nullable<decimal> TransactionMaterialIssueCount, System.Nullable<decimal> TransactionMaterialRejectCount, System.Nullable<decimal> TransactionProductionIssueCount, System.Nullable<decimal> TransactionQuantityCount, System.Nullable<decimal> TransactionScrapCount, System.Nullable<decimal> TransactionTaskCount, System.Nullable<decimal> TransactionTotalCount, System.DateTime TransactionsPeriodEnd, System.DateTime TransactionsPeriodStart, string Version) {
            this.APS_Equipment = APS_Equipment;
            this.APS_Tools = APS_Tools;
            this.ActiveEmployees = ActiveEmployees;
            this.ActiveEquipment = ActiveEquipment;
            this.ActiveUsers = ActiveUsers;
            this.Created = Created;
            this.CustomerID = CustomerID;
            this.DataSourceName = DataSourceName;
            this.EnvironmentType = EnvironmentType;
            this.InactiveEmployees = InactiveEmployees;
            this.InactiveEquipment = InactiveEquipment;
            this.InactiveUsers = InactiveUsers;
            this.LicenceID = LicenceID;
            this.Product = Product;
            this.SiteName = SiteName;
            this.SourceDatabase = SourceDatabase;
            this.TransactionEmployeeCount = TransactionEmployeeCount;
            this.TransactionErrorCount = TransactionErrorCount;
            this.TransactionLabourTimeCount = TransactionLabourTimeCount;
            this.TransactionLabourTimeSum = TransactionLabourTimeSum;
            this.TransactionMachineCount = TransactionMachineCount;
            this.TransactionMachineTimeCount = TransactionMachineTimeCount;
            this.TransactionMachineTimeSum = TransactionMachineTimeSum;
            this.TransactionMaterialIssueCount = TransactionMaterialIssueCount;
            this.TransactionMaterialRejectCount = TransactionMaterialRejectCount;
            this.TransactionProductionIssueCount = TransactionProductionIssueCount;
            this.TransactionQuantityCount = TransactionQuantityCount;
            this.TransactionScrapCount = TransactionScrapCount;
            this.TransactionTaskCount = TransactionTaskCount;
            this.TransactionTotalCount = TransactionTotalCount;
            this.TransactionsPeriodEnd = TransactionsPeriodEnd;
            this.TransactionsPeriodStart = TransactionsPeriodStart;
            this.Version = Version;
        }
    }
}

#pragma warning restore 1591
