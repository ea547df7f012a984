/*
 * Builds the operator summary page only on the first load. It shows today's date and the smeta
 * details from session, then counts objects, bridges, contracts, acts and months through the
 * entity context and prints them, mostly as "X из Y" pairs. Postbacks recalculate nothing and only
 * rebind the news list through the filter buttons.
 */
using System;
using System.Linq;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleOper
{
    public partial class OperInfo : System.Web.UI.Page
    {
        #region Const

        /// <summary>
        /// ViewState's
        /// </summary>
        private const string INFO_NEWS_FILTER_TEXT = "INFO_NEWS_FILTER_TEXT";

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // All counters start at zero, so each label still prints a number when a query
                // below is skipped.
                int allObject = 0;
                int allBridge = 0;
                double allLenght = 0;
                int countContract = 0;
                int countMonth = 0;
                int allMonth = 0;
                int countAct = 0;
                int countActResults = 0;
                int countActSanction = 0;
                int countActSanctionResults = 0;

                Label_Today.Text = DateTime.Now.ToLongDateString();
                Label_SmetaName.Text = SessionManager.SmetaOptions.GetSmetaName(Page);
                Label_SmetaDateBegin.Text = SessionManager.SmetaOptions.GetSmetaDateBegin(Page);
                Label_SmetaDateEnd.Text = SessionManager.SmetaOptions.GetSmetaDateEnd(Page);

                var actQuery = DSActPriemkiCount.Select(System.Web.UI.DataSourceSelectArguments.Empty);
                var actTable = (System.Data.DataView)actQuery;

                // The data source returns one value in the first cell, and an empty or DBNull
                // value leaves the result counters at 0.
                if (!String.IsNullOrEmpty(actTable.Table.Rows[0][0].ToString()))
                {
                    countActResults = Convert.ToInt32(actTable.Table.Rows[0][0]);
                    countActSanctionResults = Convert.ToInt32(actTable.Table.Rows[0][0]);
                }

                using (var entities = new ArmActiveEntities())
                {
                    // Objects without C_BRIDGE_OBJECT count as roads and objects with it count as
                    // bridges, so the two totals split the whole D_OBJECT table.
                    allObject = entities.D_OBJECT.Count(c => c.C_BRIDGE_OBJECT == null);
                    allBridge = entities.D_OBJECT.Count(c => c.C_BRIDGE_OBJECT != null);

                    // A Sum over the nullable LENGTH yields null when there are no non-null
                    // lengths, and in that case allLenght stays 0.
                    if (entities.D_OBJECT.Sum(c => c.LENGTH) != null)
                        allLenght = entities.D_OBJECT.Sum(c => c.LENGTH).Value;

                    countContract = entities.D_CONTRACT.Count();
                    countAct = entities.D_ACT.Count();
                    countActSanction = entities.D_ACT_SANCTION.Count();

                    // Месяцы
                    if (entities.D_MONTH.Count(c => c.YEAR == DateTime.Now.Year) > 0) // Если запись о д.месяце создана
                        {
                            // Chooses the month row: days 1–20 use this month, and from day 21 the
                            // next month is used. From 21 December the January row of the next
                            // year is used, which gives 0 if that row is absent. For example, on
                            // 25 March countMonth is the C_MONTH of April in the same year.
                            if (DateTime.Now.Day >= 1 && DateTime.Now.Day <= 20)
                                countMonth = entities.D_MONTH.Single(ms => ms.YEAR == DateTime.Now.Year && ms.MONTH_NUM == DateTime.Now.Month).C_MONTH;
                            else if (DateTime.Now.Day >= 21 && DateTime.Now.Month != 12)
                                countMonth = entities.D_MONTH.Single(ms => ms.YEAR == DateTime.Now.Year && ms.MONTH_NUM == (DateTime.Now.Month + 1)).C_MONTH;
                            else if(DateTime.Now.Day >= 21 && DateTime.Now.Month == 12)
                                countMonth = entities.D_MONTH.Where(ms => ms.YEAR == (DateTime.Now.Year + 1) && ms.MONTH_NUM == 1).Select(ms => ms.C_MONTH).FirstOrDefault();

                            // The total is the largest C_MONTH id over all years, not a count of
                            // the rows for the current year.
                            allMonth = entities.D_MONTH.Max(md => md.C_MONTH);
                        }
                    
                }

                Label_Months.Text = String.Format("{0} из {1}", countMonth, allMonth);

                Label_ActualObject2.Text = String.Format("{0} из {1}", Convert.ToString(SessionManager.SmetaOptions.GetActualObject(Page)), allObject);
                Label_ActualBridge2.Text = String.Format("{0} из {1}", Convert.ToString(SessionManager.SmetaOptions.GetActualBridge(Page)), allBridge);

                Label_ObjectRoad2.Text = Convert.ToString(allObject);
                Label_ObjectBridge2.Text = Convert.ToString(allBridge);
                Label_ObjectLength2.Text = Convert.ToString(Math.Round(allLenght, 2));

                Label_ActPriemki2.Text = String.Format("{0} из {1}", countActResults, countAct);
                Label_ActSanction2.Text = String.Format("{0} из {1}", countActSanctionResults, countActSanction);
            }
        }

        #endregion

        #region Filter

        /// <summary>
        /// Обработка нажатия на кнопку SEARCH
        /// </summary>
        protected void btnNewsSearchOnClick(object sender, EventArgs e)
        {
            NewsControlOperator.DataBind();
        }

        /// <summary>
        /// Обработка нажатия на кнопку CANCEL FILTER
        /// </summary>
        protected void btnNewsClearFilterOnClick(object sender, EventArgs e)
        {
            // The text box is emptied before the rebind, so the list is rebound with an empty
            // filter box.
            tbNewsFilter.Text = String.Empty;
            NewsControlOperator.DataBind();
        }

        #endregion
    }
}
