/*
 * Fills a user's start page once, on first load. It shows today's date and the estimate's name and
 * dates from the session. It shows object, bridge, length and acceptance-act counts from page data
 * sources, a current-month position read from the D_MONTH table, and the contractor's contracts.
 * The contract count times the highest month number gives the denominator of both act labels. The
 * two news buttons rebind the news control, one of them after clearing the filter text box.
 */
namespace ArmSADIS.ModuleUser
{
    using ArmSADIS.Classes;
    using ArmSADIS.Classes.Temporary;
    using ArmSADIS.DataModels;
    using DevExpress.Web.ASPxEditors;
    using DevExpress.Web.ASPxGridView;
    using DevExpress.Web.ASPxNewsControl;
    using System;
    using System.Data;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class UserInfo : System.Web.UI.Page
    {
        private const string INFO_NEWS_FILTER_TEXT = "INFO_NEWS_FILTER_TEXT";

        #region ВЕСЬ КЛАСС

        protected void Page_Load(object sender, EventArgs e)
        {
            // All labels are filled only on the first request; postbacks do not recompute them
            // here.
            if (!this.IsPostBack)
            {
                // СМЕТА
                int ObjectCount = 0;
                int BridgeCount = 0;
                double ObjectLength = 0.00;
                int ContractCount = 0;
                int MonthCount = 0;
                int ActPriemCount = 0;
                int ActSanCount = 0;
                int CurMonth = 0;
                int YearMonth =0;

                Label_Today.Text = DateTime.Now.ToLongDateString();
                Label_SmetaName.Text = SessionManager.SmetaOptions.GetSmetaName(this.Page);
                Label_SmetaDateBegin.Text = SessionManager.SmetaOptions.GetSmetaDateBegin(this.Page);
                Label_SmetaDateEnd.Text = SessionManager.SmetaOptions.GetSmetaDateEnd(this.Page);
                
                // statistic
                DataView oDV = (DataView)DSObjectCount.Select(DataSourceSelectArguments.Empty);
                // Each statistic reads the first cell of its data source's first row. A DBNull
                // value turns into an empty string, which leaves the counter at 0.
                if (!string.IsNullOrEmpty(oDV.Table.Rows[0][0].ToString())) ObjectCount = Convert.ToInt32(oDV.Table.Rows[0][0]);

                DataView oDVbrdg = (DataView)DSBridgeCount.Select(DataSourceSelectArguments.Empty);
                if (!string.IsNullOrEmpty(oDVbrdg.Table.Rows[0][0].ToString())) BridgeCount = Convert.ToInt32(oDVbrdg.Table.Rows[0][0]);

                DataView oDVleng = (DataView)DSObjectLength.Select(DataSourceSelectArguments.Empty);
                if (!string.IsNullOrEmpty(oDVleng.Table.Rows[0][0].ToString())) ObjectLength = Convert.ToDouble(oDVleng.Table.Rows[0][0]);

                DataView oDVactPr = (DataView)DSActPriemkiCount.Select(DataSourceSelectArguments.Empty);
                // Both act counters are set from this one query result.
                if (!string.IsNullOrEmpty(oDVactPr.Table.Rows[0][0].ToString())) 
                { 
                    ActPriemCount = Convert.ToInt32(oDVactPr.Table.Rows[0][0]);
                    ActSanCount = Convert.ToInt32(oDVactPr.Table.Rows[0][0]);
                }
                
                using (ArmActiveEntities dc = new ArmActiveEntities())
                {
                    // The month lookup runs only if D_MONTH has rows for the current calendar
                    // year; otherwise CurMonth and YearMonth stay 0 and the label reads "0 из 0".
                    if (dc.D_MONTH.Count(y => y.YEAR == DateTime.Now.Year) > 0) 
                    {
                        // From day 21 the current month counts as the next one. For example, 25
                        // March gives April's C_MONTH, and 25 December gives January of next year.
                        // Single throws if that month row is duplicated, or missing outside December.
                        if (DateTime.Now.Day >= 1 & DateTime.Now.Day <= 20) CurMonth = dc.D_MONTH.Single(c => c.YEAR == DateTime.Now.Year && c.MONTH_NUM == DateTime.Now.Month).C_MONTH;
                        else
                            if (DateTime.Now.Day >= 21 & DateTime.Now.Month != 12) CurMonth = dc.D_MONTH.Single(c => c.YEAR == DateTime.Now.Year && c.MONTH_NUM == DateTime.Now.Month + 1).C_MONTH;
                            else
                                if (DateTime.Now.Day >= 21 & DateTime.Now.Month == 12 && dc.D_MONTH.Any(c => c.YEAR == DateTime.Now.Year + 1 && c.MONTH_NUM == 1)) CurMonth = dc.D_MONTH.Single(c => c.YEAR == DateTime.Now.Year + 1 && c.MONTH_NUM == 1).C_MONTH;
                    
                    // Highest C_MONTH over all rows of D_MONTH, not filtered by year.
                    YearMonth = dc.D_MONTH.Max(c => c.C_MONTH);
                    }
                }

                // For example, CurMonth 4 and YearMonth 12 give "4 из 12".
                Label_Months.Text = string.Format("{0} из {1}", CurMonth, YearMonth);

                Label_ContractorName2.Text = SessionManager.GetUserContractorName(this.Page);

                int ContractorId = SessionManager.GetUserContractorId(this.Page);

                DataTable tableContracts;
                ExceptionHandler.CheckIfErrorDB(
                QueriesDataSql.Get_ContractsByContractorId(ContractorId, out tableContracts, ConnectionMode.Work), ExceptionAction.eaErrorPage);
                
                Label_ContractList2.Text = string.Empty;

                // Each contract row increments ContractCount and appends its name plus "; ", so
                // contracts A and B give "A; B; ".
                foreach (DataRow dr in tableContracts.Rows)
                {
                    ContractCount++;
                    Label_ContractList2.Text = string.Format("{0}{1}; ", Label_ContractList2.Text, Convert.ToString(dr["CONTRACT_NAME"]));
               
                }

                Label_ObjectRoad2.Text = Convert.ToString(ObjectCount);
                Label_ObjectBridge2.Text = Convert.ToString(BridgeCount);
                Label_ObjectLength2.Text = Convert.ToString(Math.Round(ObjectLength, 3));
                // The denominator is contracts times YearMonth: 3 contracts and YearMonth 12 give
                // "n из 36".
                Label_ActPriemki2.Text = string.Format("{0} из {1}", ActPriemCount, ContractCount * YearMonth);
                Label_ActSanction2.Text = string.Format("{0} из {1}", ActSanCount, ContractCount * YearMonth);
                

            }
        }



        #endregion ВЕСЬ КЛАСС

        protected void btnNewsSearchOnClick(object sender, EventArgs e)
        {
            NewsControlOperator.DataBind();
        }

        protected void btnNewsClearFilterOnClick(object sender, EventArgs e)
        {
            // Emptied before the rebind, so the news control binds with an empty filter box.
            tbNewsFilter.Text = string.Empty;
            NewsControlOperator.DataBind();
        }

    }
}
