namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceQueryes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceQueryes() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourceQueryes", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ActionCreateNewDatabase {
            get {
                return ResourceManager.GetString("ActionCreateNewDatabase", resourceCulture);
            }
        }
        
        internal static string ActionDeleteDatabase {
            get {
                return ResourceManager.GetString("ActionDeleteDatabase", resourceCulture);
            }
        }
        
        internal static string BindObjectInContract {
            get {
                return ResourceManager.GetString("BindObjectInContract", resourceCulture);
            }
        }
        
        internal static string CheckColumnExist {
            get {
                return ResourceManager.GetString("CheckColumnExist", resourceCulture);
            }
        }
        
        internal static string CheckIsARM {
            get {
                return ResourceManager.GetString("CheckIsARM", resourceCulture);
            }
        }
        
        internal static string CheckTableExist {
            get {
                return ResourceManager.GetString("CheckTableExist", resourceCulture);
            }
        }
        
        internal static string CheckUniqueIdentifier {
            get {
                return ResourceManager.GetString("CheckUniqueIdentifier", resourceCulture);
            }
        }
        
        internal static string CLEAR_JOURNAL_VEHICLE {
            get {
                return ResourceManager.GetString("CLEAR_JOURNAL_VEHICLE", resourceCulture);
            }
        }
        
        internal static string CompleteSelectedMessages {
            get {
                return ResourceManager.GetString("CompleteSelectedMessages", resourceCulture);
            }
        }
        
        internal static string ControlSelectedMessages {
            get {
                return ResourceManager.GetString("ControlSelectedMessages", resourceCulture);
            }
        }
        
        internal static string DeleteAllContractorLink {
            get {
                return ResourceManager.GetString("DeleteAllContractorLink", resourceCulture);
            }
        }
        
        internal static string DeleteContractorLink {
            get {
                return ResourceManager.GetString("DeleteContractorLink", resourceCulture);
            }
        }
        
        internal static string DeleteEstimateLink {
            get {
                return ResourceManager.GetString("DeleteEstimateLink", resourceCulture);
            }
        }
        
        internal static string DeleteKuratorObjectLink {
            get {
                return ResourceManager.GetString("DeleteKuratorObjectLink", resourceCulture);
            }
        }
        
        internal static string DeleteNewsLink {
            get {
                return ResourceManager.GetString("DeleteNewsLink", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedMessages {
            get {
                return ResourceManager.GetString("DeleteSelectedMessages", resourceCulture);
            }
        }
        
        internal static string ERASE_ALL_SMETA_ACTIVE_STATUS {
            get {
                return ResourceManager.GetString("ERASE_ALL_SMETA_ACTIVE_STATUS", resourceCulture);
            }
        }
        
        internal static string ERASE_ALL_SMETA_WORK_STATUS {
            get {
                return ResourceManager.GetString("ERASE_ALL_SMETA_WORK_STATUS", resourceCulture);
            }
        }
        
        internal static string ExchangeFile_InsertItem {
            get {
                return ResourceManager.GetString("ExchangeFile_InsertItem", resourceCulture);
            }
        }
        
        internal static string ExchangeFile_SelectAvailableDocuments {
            get {
                return ResourceManager.GetString("ExchangeFile_SelectAvailableDocuments", resourceCulture);
            }
        }
        
        internal static string GetCustomerName {
            get {
                return ResourceManager.GetString("GetCustomerName", resourceCulture);
            }
        }
        
        internal static string GetGlobalCustomer {
            get {
                return ResourceManager.GetString("GetGlobalCustomer", resourceCulture);
            }
        }
        
        internal static string getGlobalCustomerName {
            get {
                return ResourceManager.GetString("getGlobalCustomerName", resourceCulture);
            }
        }
        
        internal static string GetMaxElementIndex {
            get {
                return ResourceManager.GetString("GetMaxElementIndex", resourceCulture);
            }
        }
        
        internal static string GetMaxObjectIndex {
            get {
                return ResourceManager.GetString("GetMaxObjectIndex", resourceCulture);
            }
        }
        
        internal static string InsertContractorLink {
            get {
                return ResourceManager.GetString("InsertContractorLink", resourceCulture);
            }
        }
        
        internal static string InsertEstimateLink {
            get {
                return ResourceManager.GetString("InsertEstimateLink", resourceCulture);
            }
        }
        
        internal static string InsertNewsLink {
            get {
                return ResourceManager.GetString("InsertNewsLink", resourceCulture);
            }
        }
        
        internal static string InsertObjectLink {
            get {
                return ResourceManager.GetString("InsertObjectLink", resourceCulture);
            }
        }
        
        internal static string INSERT_CONTRACT {
            get {
                return ResourceManager.GetString("INSERT_CONTRACT", resourceCulture);
            }
        }
        
        internal static string INSERT_GENCONTRACT {
            get {
                return ResourceManager.GetString("INSERT_GENCONTRACT", resourceCulture);
            }
        }
        
        internal static string INSERT_JOURNAL_VEHICLE {
            get {
                return ResourceManager.GetString("INSERT_JOURNAL_VEHICLE", resourceCulture);
            }
        }
        
        internal static string INSERT_MONTH {
            get {
                return ResourceManager.GetString("INSERT_MONTH", resourceCulture);
            }
        }
        
        internal static string LoadRoadListOnContractorId {
            get {
                return ResourceManager.GetString("LoadRoadListOnContractorId", resourceCulture);
            }
        }
        
        internal static string Messages_InsertDraft {
            get {
                return ResourceManager.GetString("Messages_InsertDraft", resourceCulture);
            }
        }
        
        internal static string Messages_InsertReplyDraft {
            get {
                return ResourceManager.GetString("Messages_InsertReplyDraft", resourceCulture);
            }
        }
        
        internal static string Messages_MakeArchiveMessage {
            get {
                return ResourceManager.GetString("Messages_MakeArchiveMessage", resourceCulture);
            }
        }
        
        internal static string Messages_MakeFavoriteMark {
            get {
                return ResourceManager.GetString("Messages_MakeFavoriteMark", resourceCulture);
            }
        }
        
        internal static string Messages_PullOfArchiveMesaage {
            get {
                return ResourceManager.GetString("Messages_PullOfArchiveMesaage", resourceCulture);
            }
        }
        
        internal static string Messages_PullOffFavoriteMark {
            get {
                return ResourceManager.GetString("Messages_PullOffFavoriteMark", resourceCulture);
            }
        }
        
        internal static string Messages_SelectArchive {
            get {
                return ResourceManager.GetString("Messages_SelectArchive", resourceCulture);
            }
        }
        
        internal static string Messages_SelectDraft {
            get {
                return ResourceManager.GetString("Messages_SelectDraft", resourceCulture);
            }
        }
        
        internal static string Messages_SelectFavorite {
            get {
                return ResourceManager.GetString("Messages_SelectFavorite", resourceCulture);
            }
        }
        
        internal static string Messages_SelectInbox {
            get {
                return ResourceManager.GetString("Messages_SelectInbox", resourceCulture);
            }
        }
        
        internal static string Messages_SelectNewMessage {
            get {
                return ResourceManager.GetString("Messages_SelectNewMessage", resourceCulture);
            }
        }
        
        internal static string Messages_SelectOutbox {
            get {
                return ResourceManager.GetString("Messages_SelectOutbox", resourceCulture);
            }
        }
        
        internal static string Messages_SendDraft {
            get {
                return ResourceManager.GetString("Messages_SendDraft", resourceCulture);
            }
        }
        
        internal static string Messages_SendMail {
            get {
                return ResourceManager.GetString("Messages_SendMail", resourceCulture);
            }
        }
        
        internal static string Messages_SendReply {
            get {
                return ResourceManager.GetString("Messages_SendReply", resourceCulture);
            }
        }
        
        internal static string Messages_SetRead {
            get {
                return ResourceManager.GetString("Messages_SetRead", resourceCulture);
            }
        }
        
        internal static string Messages_UpdateDraft {
            get {
                return ResourceManager.GetString("Messages_UpdateDraft", resourceCulture);
            }
        }
        
        internal static string OperReport_FilterGenContracts {
            get {
                return ResourceManager.GetString("OperReport_FilterGenContracts", resourceCulture);
            }
        }
        
        internal static string OperReport_GenContractors {
            get {
                return ResourceManager.GetString("OperReport_GenContractors", resourceCulture);
            }
        }
        
        internal static string Report_ActFactKS2 {
            get {
                return ResourceManager.GetString("Report_ActFactKS2", resourceCulture);
            }
        }
        
        internal static string Report_ActFactKS3 {
            get {
                return ResourceManager.GetString("Report_ActFactKS3", resourceCulture);
            }
        }
        
        internal static string Report_ActPriemkiDetail {
            get {
                return ResourceManager.GetString("Report_ActPriemkiDetail", resourceCulture);
            }
        }
        
        internal static string Report_ActSanctionFact {
            get {
                return ResourceManager.GetString("Report_ActSanctionFact", resourceCulture);
            }
        }
        
        internal static string Report_ActSmetaKS2 {
            get {
                return ResourceManager.GetString("Report_ActSmetaKS2", resourceCulture);
            }
        }
        
        internal static string Report_Analisys {
            get {
                return ResourceManager.GetString("Report_Analisys", resourceCulture);
            }
        }
        
        internal static string Report_CalcNormSmetaAllRoad {
            get {
                return ResourceManager.GetString("Report_CalcNormSmetaAllRoad", resourceCulture);
            }
        }
        
        internal static string Report_CalcNormSmetaByObject {
            get {
                return ResourceManager.GetString("Report_CalcNormSmetaByObject", resourceCulture);
            }
        }
        
        internal static string Report_CalcNormSmetaByRoad {
            get {
                return ResourceManager.GetString("Report_CalcNormSmetaByRoad", resourceCulture);
            }
        }
        
        internal static string Report_CalcVurtualObject {
            get {
                return ResourceManager.GetString("Report_CalcVurtualObject", resourceCulture);
            }
        }
        
        internal static string Report_DistributionValueElements {
            get {
                return ResourceManager.GetString("Report_DistributionValueElements", resourceCulture);
            }
        }
        
        internal static string Report_GraphWorks {
            get {
                return ResourceManager.GetString("Report_GraphWorks", resourceCulture);
            }
        }
        
        internal static string Report_LocalSmeta {
            get {
                return ResourceManager.GetString("Report_LocalSmeta", resourceCulture);
            }
        }
        
        internal static string Report_PlanWorks {
            get {
                return ResourceManager.GetString("Report_PlanWorks", resourceCulture);
            }
        }
        
        internal static string Report_RoadsByContract {
            get {
                return ResourceManager.GetString("Report_RoadsByContract", resourceCulture);
            }
        }
        
        internal static string Report_SelectObjectExtended {
            get {
                return ResourceManager.GetString("Report_SelectObjectExtended", resourceCulture);
            }
        }
        
        internal static string Report_SvodCalc {
            get {
                return ResourceManager.GetString("Report_SvodCalc", resourceCulture);
            }
        }
        
        internal static string Report_SvodVed {
            get {
                return ResourceManager.GetString("Report_SvodVed", resourceCulture);
            }
        }
        
        internal static string Report_TechTask {
            get {
                return ResourceManager.GetString("Report_TechTask", resourceCulture);
            }
        }
        
        internal static string Report_ValueFactWorks {
            get {
                return ResourceManager.GetString("Report_ValueFactWorks", resourceCulture);
            }
        }
        
        internal static string Report_VedFactRes {
            get {
                return ResourceManager.GetString("Report_VedFactRes", resourceCulture);
            }
        }
        
        internal static string Report_VedPlanRes {
            get {
                return ResourceManager.GetString("Report_VedPlanRes", resourceCulture);
            }
        }
        
        internal static string SelectAllApplications {
            get {
                return ResourceManager.GetString("SelectAllApplications", resourceCulture);
            }
        }
        
        internal static string SelectAllContract {
            get {
                return ResourceManager.GetString("SelectAllContract", resourceCulture);
            }
        }
        
        internal static string SelectAllContractEx {
            get {
                return ResourceManager.GetString("SelectAllContractEx", resourceCulture);
            }
        }
        
        internal static string SelectAllContractor {
            get {
                return ResourceManager.GetString("SelectAllContractor", resourceCulture);
            }
        }
        
        internal static string SelectAllDatabase {
            get {
                return ResourceManager.GetString("SelectAllDatabase", resourceCulture);
            }
        }
        
        internal static string SelectAllExistContractor {
            get {
                return ResourceManager.GetString("SelectAllExistContractor", resourceCulture);
            }
        }
        
        internal static string SelectAllExistEstimate {
            get {
                return ResourceManager.GetString("SelectAllExistEstimate", resourceCulture);
            }
        }
        
        internal static string SelectAllExistObject {
            get {
                return ResourceManager.GetString("SelectAllExistObject", resourceCulture);
            }
        }
        
        internal static string SelectAllKuratorObject {
            get {
                return ResourceManager.GetString("SelectAllKuratorObject", resourceCulture);
            }
        }
        
        internal static string SelectAllObjectEx {
            get {
                return ResourceManager.GetString("SelectAllObjectEx", resourceCulture);
            }
        }
        
        internal static string SelectAllUsedContractors {
            get {
                return ResourceManager.GetString("SelectAllUsedContractors", resourceCulture);
            }
        }
        
        internal static string SelectAllUsedEstimate {
            get {
                return ResourceManager.GetString("SelectAllUsedEstimate", resourceCulture);
            }
        }
        
        internal static string SelectAllUsersByGroup {
            get {
                return ResourceManager.GetString("SelectAllUsersByGroup", resourceCulture);
            }
        }
        
        internal static string SelectClimatZoneFromRegion {
            get {
                return ResourceManager.GetString("SelectClimatZoneFromRegion", resourceCulture);
            }
        }
        
        internal static string SelectContractEx {
            get {
                return ResourceManager.GetString("SelectContractEx", resourceCulture);
            }
        }
        
        internal static string SelectGeneralContractorsEx1 {
            get {
                return ResourceManager.GetString("SelectGeneralContractorsEx1", resourceCulture);
            }
        }
        
        internal static string SelectLocalSmetaEx1 {
            get {
                return ResourceManager.GetString("SelectLocalSmetaEx1", resourceCulture);
            }
        }
        
        internal static string SelectMonth {
            get {
                return ResourceManager.GetString("SelectMonth", resourceCulture);
            }
        }
        
        internal static string SelectNews {
            get {
                return ResourceManager.GetString("SelectNews", resourceCulture);
            }
        }
        
        internal static string SelectNewsIdentCurrent {
            get {
                return ResourceManager.GetString("SelectNewsIdentCurrent", resourceCulture);
            }
        }
        
        internal static string SelectNewsLink {
            get {
                return ResourceManager.GetString("SelectNewsLink", resourceCulture);
            }
        }
        
        internal static string SelectSvodVedList {
            get {
                return ResourceManager.GetString("SelectSvodVedList", resourceCulture);
            }
        }
        
        internal static string SelectTechTaskList {
            get {
                return ResourceManager.GetString("SelectTechTaskList", resourceCulture);
            }
        }
        
        internal static string SelectUserByIndex {
            get {
                return ResourceManager.GetString("SelectUserByIndex", resourceCulture);
            }
        }
        
        internal static string SELECT_ACCOUNT_AUTH {
            get {
                return ResourceManager.GetString("SELECT_ACCOUNT_AUTH", resourceCulture);
            }
        }
        
        internal static string SELECT_ALL_ADMINISTRATORS {
            get {
                return ResourceManager.GetString("SELECT_ALL_ADMINISTRATORS", resourceCulture);
            }
        }
        
        internal static string SELECT_ALL_MONTH {
            get {
                return ResourceManager.GetString("SELECT_ALL_MONTH", resourceCulture);
            }
        }
        
        internal static string SELECT_ALL_ROADS {
            get {
                return ResourceManager.GetString("SELECT_ALL_ROADS", resourceCulture);
            }
        }
        
        internal static string SELECT_ALL_YEAR {
            get {
                return ResourceManager.GetString("SELECT_ALL_YEAR", resourceCulture);
            }
        }
        
        internal static string SELECT_DOP_ADDING_OBJECTS {
            get {
                return ResourceManager.GetString("SELECT_DOP_ADDING_OBJECTS", resourceCulture);
            }
        }
        
        internal static string SELECT_JOURNAL_VEHICLE {
            get {
                return ResourceManager.GetString("SELECT_JOURNAL_VEHICLE", resourceCulture);
            }
        }
        
        internal static string SELECT_LOGIN_EXISTS {
            get {
                return ResourceManager.GetString("SELECT_LOGIN_EXISTS", resourceCulture);
            }
        }
        
        internal static string SELECT_LOGIN_EXISTS_WITHOUT_USER_INDEX {
            get {
                return ResourceManager.GetString("SELECT_LOGIN_EXISTS_WITHOUT_USER_INDEX", resourceCulture);
            }
        }
        
        internal static string SELECT_MONTH {
            get {
                return ResourceManager.GetString("SELECT_MONTH", resourceCulture);
            }
        }
        
        internal static string SELECT_MONTH_EXIST {
            get {
                return ResourceManager.GetString("SELECT_MONTH_EXIST", resourceCulture);
            }
        }
        
        internal static string SELECT_OBJECT_BY_ROAD_AND_CONTRACT {
            get {
                return ResourceManager.GetString("SELECT_OBJECT_BY_ROAD_AND_CONTRACT", resourceCulture);
            }
        }
        
        internal static string SELECT_OBJECT_SIMPLE {
            get {
                return ResourceManager.GetString("SELECT_OBJECT_SIMPLE", resourceCulture);
            }
        }
        
        internal static string SELECT_OBJECT_SMART {
            get {
                return ResourceManager.GetString("SELECT_OBJECT_SMART", resourceCulture);
            }
        }
        
        internal static string SELECT_RANGE_MONTH_INDEX {
            get {
                return ResourceManager.GetString("SELECT_RANGE_MONTH_INDEX", resourceCulture);
            }
        }
        
        internal static string SELECT_REGIONS_WITH_ALL {
            get {
                return ResourceManager.GetString("SELECT_REGIONS_WITH_ALL", resourceCulture);
            }
        }
        
        internal static string SELECT_ROADS_BY_REGION {
            get {
                return ResourceManager.GetString("SELECT_ROADS_BY_REGION", resourceCulture);
            }
        }
        
        internal static string SELECT_ROADS_WITH_ALL {
            get {
                return ResourceManager.GetString("SELECT_ROADS_WITH_ALL", resourceCulture);
            }
        }
        
        internal static string updateGlobalCustomer {
            get {
                return ResourceManager.GetString("updateGlobalCustomer", resourceCulture);
            }
        }
        
        internal static string UPDATE_SMETA_ACTIVE_STATUS {
            get {
                return ResourceManager.GetString("UPDATE_SMETA_ACTIVE_STATUS", resourceCulture);
            }
        }
        
        internal static string UPDATE_SMETA_WORK_STATUS {
            get {
                return ResourceManager.GetString("UPDATE_SMETA_WORK_STATUS", resourceCulture);
            }
        }
    }
}
