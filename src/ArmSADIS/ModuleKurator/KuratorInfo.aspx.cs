/*
 * Fills the curator's summary labels once, on the first request. The date and estimate details
 * come from the session, and the month position comes from D_MONTH. The curator's objects are
 * collapsed into distinct contracts, and each contract gets one act count from DSActPriemkiCount.
 * Object counts by type and total length close the summary. On postbacks only the two news buttons
 * act, and both rebind the news control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using ArmSADIS.Classes;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using DevExpress.Web.ASPxNewsControl;

namespace ArmSADIS.ModuleKurator
{
    public partial class KuratorInfo : Page
    {
        #region Constants

        private const string INFO_NEWS_FILTER_TEXT = "INFO_NEWS_FILTER_TEXT";
        #endregion Constants

        protected void Page_Load(object sender, EventArgs e)
        {
            // All labels are computed only on the first request, so postbacks from the news
            // buttons do not requery them.
            if (!IsPostBack)
            {
                int contractsCount = 0;
                const int totalRecordsCount = 0;
                double progress = 0;
                int actsOfKey = 0;
                int actsSanction = 0;
                int totalActsOfKey = 0;
                int totalActsSanction = 0;

                Label_Today2.Text = DateTime.Now.ToLongDateString();
                Label_SmetaName2.Text = SessionManager.SmetaOptions.GetSmetaName(Page);
                Label_SmetaDateBegin2.Text = SessionManager.SmetaOptions.GetSmetaDateBegin(Page);
                Label_SmetaDateEnd2.Text = SessionManager.SmetaOptions.GetSmetaDateEnd(Page);

                using (var context = new ArmActiveEntities())
                {
                    // Месяц
                    if (context.D_MONTH.Count(x => x.YEAR == DateTime.Now.Year) > 0)
                    {
                        // Days 1 to 20 use the current month, from day 21 the next month; after
                        // the 21st of December this reads January of the following year, or 0 if that
                        // month row is missing.
                        if (DateTime.Now.Day >= 1 && DateTime.Now.Day <= 20)
                            totalActsOfKey = context.D_MONTH.Single(x => x.YEAR == DateTime.Now.Year && x.MONTH_NUM == DateTime.Now.Month).C_MONTH;
                        else if (DateTime.Now.Day >= 21 && DateTime.Now.Month != 12)
                            totalActsOfKey = context.D_MONTH.Single(x => x.YEAR == DateTime.Now.Year && x.MONTH_NUM == DateTime.Now.Month + 1).C_MONTH;
                        else if (DateTime.Now.Day >= 21 && DateTime.Now.Month == 12)
                            totalActsOfKey = context.D_MONTH.Where(x => x.YEAR == DateTime.Now.Year + 1 && x.MONTH_NUM == 1).Select(x => x.C_MONTH).SingleOrDefault();
                        // The left figure is the C_MONTH key of the chosen month, and the right
                        // one is the largest C_MONTH over all rows. Every Single call above throws
                        // unless exactly one row matches.
                        totalActsSanction = context.D_MONTH.Max(x => x.C_MONTH);
                    }
                }
                // If the table has no row for the current year, both values stay 0 and the label
                // reads "0 из 0".
                Label_Months2.Text = String.Format(@"{0} из {1}", totalActsOfKey, totalActsSanction);

                // Куратор-Объекты
                Label_KuratorName2.Text = SessionManager.GetKuratorName(Page);
                List<ObjectItem> kuratorObjects;
                ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetKuratorObjects(SessionManager.GetUserIndex(Page),
                    out kuratorObjects), ExceptionAction.eaErrorPage);
                var contractsList = new List<ContractItem>();
                foreach (ObjectItem obj in kuratorObjects)
                {
                    // Only the first object seen per ContractId creates a contract. Objects with
                    // contract ids 5, 5 and 7 give two contracts.
                    ContractItem contract = contractsList.FirstOrDefault(x => x.ContractId == obj.ContractId);
                    if (contract == null)
                    {
                        contractsList.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName,
                            obj.ContractorName, obj.GeneralContractName, obj.GeneralContractorName, Guid.Empty));
                    }
                }

                // Куратор-Электронные Журналы
                Label_ContractorList2.Text = string.Empty;
                foreach (ContractItem x in contractsList)
                {
                    // The contract id is put into the session just before this contract's Select
                    // call.
                    Session["KuratorInfo-ContractID"] = Convert.ToInt32(x.ContractId);
                    Label_ContractorList2.Text = string.Format(@"{0}{1}; ", Label_ContractorList2.Text,
                        Convert.ToString(x.ContractorName));
                    var dvProgress = (DataView) DSActPriemkiCount.Select(DataSourceSelectArguments.Empty);
                    // A database null turns into an empty string through ToString, so such a
                    // contract adds nothing. The result must still have a first row.
                    if (!String.IsNullOrEmpty(dvProgress.Table.Rows[0][0].ToString()))
                    {
                        actsOfKey += Convert.ToInt32(dvProgress.Table.Rows[0][0]);
                        actsSanction += Convert.ToInt32(dvProgress.Table.Rows[0][0]);
                    }
                }
                // Type 1 and type 2 objects are counted separately, so objects of any other type
                // appear in neither label.
                Label_ObjectRoad2.Text = Convert.ToString(kuratorObjects.Where(x => x.ObjectType == 1).Count());
                Label_ObjectBridge2.Text = Convert.ToString(kuratorObjects.Where(x => x.ObjectType == 2).Count());
                // Lengths are summed as decimals and rounded to two places, for example 1.234 +
                // 2.5 = 3.734, shown as 3.73.
                Label_ObjectLength2.Text =
                    Convert.ToString(Math.Round(kuratorObjects.Sum(x => Convert.ToDecimal(x.Length)), 2));
                // The denominator scales by the number of contracts: 2 contracts with a highest
                // month key of 12 give "из 24".
                Label_ActPriemki2.Text = String.Format("{0} из {1}", actsOfKey, contractsList.Count*totalActsSanction);
                Label_ActSanction2.Text = String.Format("{0} из {1}", actsSanction,
                    contractsList.Count*totalActsSanction);
            }
        }

        protected void btnNewsSearchOnClick(object sender, EventArgs e)
        {
            NewsControlOperator.DataBind();
        }

        protected void btnNewsClearFilterOnClick(object sender, EventArgs e)
        {
            // The filter box is emptied before the news control is bound again.
            tbNewsFilter.Text = string.Empty;
            NewsControlOperator.DataBind();
        }
    }
}
