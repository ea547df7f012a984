/*
 * Lets a user set up an analysis report, runs it on a background thread, and shows its progress by
 * having the page reload itself. Button_RunReport_Click creates GuidId, starts RunReport on a new
 * thread and redirects back to this page with that id in the query string. On each of those
 * reloads, Page_Load looks up the status text that RunReport posts to ModuleOper.CheckedSql under
 * the id, and keeps refreshing until the text is "Завершено" or starts with the error caption.
 * RunReport copies an Excel template into a folder for the current month, fills it from
 * Report_Analisys and records the file through QueriesEntities. CheckComponentEnabled keeps the
 * option checkboxes, filter combo boxes and grouping lists consistent with the chosen level and
 * mode, and most event handlers just call it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using ArmSADIS.Classes.Temporary;
using System.IO;
using System.Threading;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleAnalisys
{
    public partial class Analisys : Page
    {
        /// <summary>
        /// RunReport writes its failures as "Ошибка: " plus the message, so Page_Load compares the
        /// first six characters of a status with this caption to tell an error from a progress
        /// text.
        /// </summary>
        private const string ErrorCaption = "Ошибка";

        /// <summary>
        /// Key for every status that RunReport posts. Button_RunReport_Click must assign it before
        /// starting the thread, because RunReport reads it from this same page instance.
        /// </summary>
        protected Guid GuidId;

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A first load without ID only fills the lists and sets defaults. With ID the page acts as
        /// a poller: a final status is shown and removed, and any other status schedules another
        /// reload. A postback only hides the status label.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The year list must be bound before FindByText can look for the item named after
                // the current year. If no item is selected, RunReport falls back to the current
                // year.
                DSYears.DataBind();
                ComboBox_LevelYear.DataBind();
                ComboBox_LevelYear.SelectedItem = ComboBox_LevelYear.Items.FindByText(
                    string.Format("Расчётный период за {0} год", DateTime.Now.Year));

                DSMonths.DataBind();
                ComboBox_LevelMonthBegin.DataBind();
                // The default month range covers the whole list, from the first item to the last.
                ComboBox_LevelMonthBegin.SelectedIndex = 0;
                ComboBox_LevelMonthEnd.DataBind();
                ComboBox_LevelMonthEnd.SelectedIndex = ComboBox_LevelMonthEnd.Items.Count - 1;

                DSPriceLevels.DataBind();
                ComboBox_PriceLevel.SelectedIndex = 0;

                // CheckComponentEnabled runs before CancelDetail, and CancelDetail then rebinds
                // every filter list and selects its first item.
                CheckComponentEnabled();
                CancelDetail();


                // The ID comes from the redirect in Button_RunReport_Click. A value that is not a
                // Guid makes the Guid constructor throw.
                if (Request.Params["ID"] != null)
                {
                    Guid idReport = new Guid(Request.Params["ID"]);

                    string resultMessage = ModuleOper.CheckedSql.GetResult(idReport);
                    // Example: a status of "Ошибка: ..." has the six-character caption as its
                    // prefix, so resultError is true.
                    var resultError = resultMessage != string.Empty 
                        && resultMessage.Substring(0, ErrorCaption.Length) == ErrorCaption;

                    // Both completion and error end the polling. In either case the grid is shown
                    // and the entry is removed.
                    if (resultMessage == "Завершено" || resultError)
                    {
                        if (resultError)
                        {
                            LabelRun.Text = resultMessage;
                            // If the session holds a DebugValue, it is appended to the error text
                            // in parentheses.
                            if (Session["DebugValue"] != null)
                                LabelRun.Text = LabelRun.Text + " (" + Session["DebugValue"] + ")";
                        }
                        gridReportInfo.Visible = true;
                        // Clearing the flag makes the first poll of the next run reload at once
                        // again.
                        Session["ReportRunStart"] = null;
                        ModuleOper.CheckedSql.Remove(idReport);
                    }
                    else
                    {
                        // While the status is neither final nor an error, the grid and the run
                        // button stay disabled and the current status text is shown.
                        gridReportInfo.Enabled = false;
                        Button_RunReport.Enabled = false;
                        LabelRun.Text = ModuleOper.CheckedSql.GetResult(idReport);
                        LabelRun.Visible = true;
                        // The Refresh header makes the browser reload the same URL, ID included,
                        // so Page_Load polls again. The first poll of a run reloads after 0
                        // seconds, and every later poll waits 10 seconds.
                        if (Session["ReportRunStart"] == null)
                        {
                            Session["ReportRunStart"] = Convert.ToInt32(1);
                            Response.AddHeader("Refresh", "0");
                        }
                        else Response.AddHeader("Refresh", "10");
                    }
                }
            }
            else
            {
                // Button_RunReport_Click makes the label visible again before it redirects.
                LabelRun.Visible = false;
            }
        }

        /// <summary>
        /// Rebinds the twelve filter data sources and their combo boxes and selects the first item
        /// in each. The order runs from general contractor down to work, the same chain that
        /// ComboBox_GeneralContractor_SelectedIndexChanged resets, followed by climate zone,
        /// exploitation category and sanction.
        /// </summary>
        protected void CancelDetail()
        {
            DSGeneralContractors.DataBind();
            ComboBox_GeneralContractor.DataBind();
            ComboBox_GeneralContractor.SelectedIndex = 0;

            DSGeneralContracts.DataBind();
            ComboBox_GeneralContract.DataBind();
            ComboBox_GeneralContract.SelectedIndex = 0;

            DSContractors.DataBind();
            ComboBox_Contractor.DataBind();
            ComboBox_Contractor.SelectedIndex = 0;

            DSRegions.DataBind();
            ComboBox_Region.DataBind();
            ComboBox_Region.SelectedIndex = 0;

            DSObjects.DataBind();
            ComboBox_Object.DataBind();
            ComboBox_Object.SelectedIndex = 0;

            DSTypeObjects.DataBind();
            ComboBox_TypeObject.DataBind();
            ComboBox_TypeObject.SelectedIndex = 0;

            DSElements.DataBind();
            ComboBox_Element.DataBind();
            ComboBox_Element.SelectedIndex = 0;

            DSKindWorks.DataBind();
            ComboBox_KindWork.DataBind();
            ComboBox_KindWork.SelectedIndex = 0;

            DSWorks.DataBind();
            ComboBox_Work.DataBind();
            ComboBox_Work.SelectedIndex = 0;

            DSClimatZones.DataBind();
            ComboBox_ClimatZone.DataBind();
            ComboBox_ClimatZone.SelectedIndex = 0;

            DSExplCategories.DataBind();
            ComboBox_ExplCategory.DataBind();
            ComboBox_ExplCategory.SelectedIndex = 0;

            DSSanctions.DataBind();
            ComboBox_Sanction.DataBind();
            ComboBox_Sanction.SelectedIndex = 0;
        }

        /// <summary>
        /// Has two parts. The first sets the option checkboxes from the level radio (work or act)
        /// and the mode radio. The second makes each filter combo follow its checkbox and rebuilds
        /// the four grouping lists from the checked filters. If neither level radio is checked,
        /// only the second part has any effect.
        /// </summary>
        protected void CheckComponentEnabled()
        {
            // опции
            if (RadioButton_LevelWork.Checked)
            {
                // At work level the sanction and fact-plan modes are disabled but left checked as
                // they were. The object, element, kind-of-work and work filters become available,
                // and the sanction filter does not.
                RadioButton_SelectSanction.Enabled = false;
                RadioButton_SelectFactPlan.Enabled = false;

                CheckBox_Object.Enabled = true;
                CheckBox_Element.Enabled = true;
                CheckBox_KindWork.Enabled = true;
                CheckBox_Work.Enabled = true;
                CheckBox_Sanction.Enabled = false;

                // In plan mode UseOverPlan is enabled and forced on, OnlyItog is cleared, and all
                // three sanction options are switched off and locked.
                if (RadioButton_SelectPlan.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = true;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_OnlyItog.Checked = false;
                    CheckBox_Options_UseSanction.Enabled = false;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = false;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }

                // In fact mode UseOverPlan is locked in the on state. UseSanction and FactSanction
                // become available but keep their current check state, and OnlyItog is not reset
                // here.
                if (RadioButton_SelectFact.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = false;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_UseSanction.Enabled = true;
                    CheckBox_Options_FactSanction.Enabled = true;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }

                // In plan-fact mode UseOverPlan is editable and on, UseSanction is available but
                // cleared, and FactSanction and OnlySanction are off.
                if (RadioButton_SelectPlanFact.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = true;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_UseSanction.Enabled = true;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = false;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }
            }

            // At act level the four detailed filters are disabled and unchecked, so the second
            // part resets their combos to the first item.
            if (RadioButton_LevelAct.Checked)
            {
                RadioButton_SelectSanction.Enabled = true;
                RadioButton_SelectFactPlan.Enabled = true;

                CheckBox_Object.Enabled = false;
                CheckBox_Object.Checked = false;
                CheckBox_Element.Enabled = false;
                CheckBox_Element.Checked = false;
                CheckBox_KindWork.Enabled = false;
                CheckBox_KindWork.Checked = false;
                CheckBox_Work.Enabled = false;
                CheckBox_Work.Checked = false;
                CheckBox_Sanction.Enabled = false;

                // At act level UseOverPlan is always locked on. The blocks below differ only in
                // which sanction options they open.
                if (RadioButton_SelectPlan.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = false;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_OnlyItog.Checked = false;
                    CheckBox_Options_UseSanction.Enabled = false;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = false;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }

                if (RadioButton_SelectFact.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = false;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_OnlyItog.Checked = false;
                    CheckBox_Options_UseSanction.Enabled = true;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = true;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }

                // Sanction mode turns the object filter back on, unchecked, and is the only case
                // where the sanction filter can be checked.
                if (RadioButton_SelectSanction.Checked)
                {
                    CheckBox_Sanction.Enabled = true;
                    CheckBox_Object.Enabled = true;
                    CheckBox_Object.Checked = false;
                    CheckBox_Options_UseOverPlan.Enabled = false;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_OnlyItog.Checked = false;
                    CheckBox_Options_UseSanction.Enabled = false;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = false;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }

                // Plan-fact and fact-plan share the same settings at act level.
                if (RadioButton_SelectPlanFact.Checked || RadioButton_SelectFactPlan.Checked)
                {
                    CheckBox_Options_UseOverPlan.Enabled = false;
                    CheckBox_Options_UseOverPlan.Checked = true;
                    CheckBox_Options_OnlyItog.Enabled = true;
                    CheckBox_Options_OnlyItog.Checked = false;
                    CheckBox_Options_UseSanction.Enabled = true;
                    CheckBox_Options_UseSanction.Checked = false;
                    CheckBox_Options_FactSanction.Enabled = false;
                    CheckBox_Options_FactSanction.Checked = false;
                    CheckBox_Options_OnlySanction.Enabled = false;
                    CheckBox_Options_OnlySanction.Checked = false;
                }
            }

            // строка данных
            ComboBox_GeneralContractor.Enabled = CheckBox_GeneralContractor.Checked;
            // Each filter combo is enabled only while its checkbox is checked. This also covers
            // the general contractor line just above.
            ComboBox_GeneralContract.Enabled = CheckBox_GeneralContract.Checked;
            ComboBox_Contractor.Enabled = CheckBox_Contractor.Checked;
            ComboBox_Region.Enabled = CheckBox_Region.Checked;
            ComboBox_Object.Enabled = CheckBox_Object.Checked;
            ComboBox_TypeObject.Enabled = CheckBox_TypeObject.Checked;
            ComboBox_Element.Enabled = CheckBox_Element.Checked;
            ComboBox_KindWork.Enabled = CheckBox_KindWork.Checked;
            ComboBox_Work.Enabled = CheckBox_Work.Checked;
            ComboBox_ClimatZone.Enabled = CheckBox_ClimatZone.Checked;
            ComboBox_ExplCategory.Enabled = CheckBox_ExplCategory.Checked;
            ComboBox_Sanction.Enabled = CheckBox_Sanction.Checked;

            // The grouping lists are rebuilt on every call, so any grouping the user chose before
            // is lost. The leading blank item means no grouping at that level.
            ComboBox_Level1.Items.Clear();
            ComboBox_Level2.Items.Clear();
            ComboBox_Level3.Items.Clear();
            ComboBox_Level4.Items.Clear();

            ComboBox_Level1.Items.Add("");

            // An unchecked filter returns to its first item with the default background. A checked
            // one turns light yellow and is offered as a grouping choice. Example: with only
            // Contractor and Region checked, Level1 gets "", "Подрядчик", "Район" in that order.
            if (!CheckBox_GeneralContractor.Checked)
            {
                ComboBox_GeneralContractor.SelectedIndex = 0;
                ComboBox_GeneralContractor.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_GeneralContractor.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Генподрядчик");
            }
            if (!CheckBox_GeneralContract.Checked)
            {
                ComboBox_GeneralContract.SelectedIndex = 0;
                ComboBox_GeneralContract.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_GeneralContract.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Генконтракт");
            }
            if (!CheckBox_Contractor.Checked)
            {
                ComboBox_Contractor.SelectedIndex = 0;
                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Contractor.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Подрядчик");
            }
            if (!CheckBox_Region.Checked)
            {
                ComboBox_Region.SelectedIndex = 0;
                ComboBox_Region.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Region.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Район");
            }
            if (!CheckBox_Object.Checked)
            {
                ComboBox_Object.SelectedIndex = 0;
                ComboBox_Object.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Object.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Объект содержания");
            }
            if (!CheckBox_TypeObject.Checked)
            {
                ComboBox_TypeObject.SelectedIndex = 0;
                ComboBox_TypeObject.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_TypeObject.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Тип объекта содержания");
            }
            if (!CheckBox_Element.Checked)
            {
                ComboBox_Element.SelectedIndex = 0;
                ComboBox_Element.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Element.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Элемент");
            }
            if (!CheckBox_KindWork.Checked)
            {
                ComboBox_KindWork.SelectedIndex = 0;
                ComboBox_KindWork.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_KindWork.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Тип работы");
            }
            if (!CheckBox_Work.Checked)
            {
                ComboBox_Work.SelectedIndex = 0;
                ComboBox_Work.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Work.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Работа");
            }
            if (!CheckBox_ClimatZone.Checked)
            {
                ComboBox_ClimatZone.SelectedIndex = 0;
                ComboBox_ClimatZone.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_ClimatZone.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Климатическая зона");
            }
            if (!CheckBox_ExplCategory.Checked)
            {
                ComboBox_ExplCategory.SelectedIndex = 0;
                ComboBox_ExplCategory.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_ExplCategory.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Эксплуатационная категория");
            }
            if (!CheckBox_Sanction.Checked)
            {
                ComboBox_Sanction.SelectedIndex = 0;
                ComboBox_Sanction.BackColor = System.Drawing.Color.Empty;
            }
            else
            {
                ComboBox_Sanction.BackColor = System.Drawing.Color.LightYellow;
                ComboBox_Level1.Items.Add("Санкция");
            }

            // Level2 to Level4 get copies of every Level1 item, the blank one included, so all
            // four levels offer the same choices.
            foreach (ListEditItem item in ComboBox_Level1.Items)
            {
                ComboBox_Level2.Items.Add(item.Text);
                ComboBox_Level3.Items.Add(item.Text);
                ComboBox_Level4.Items.Add(item.Text);
            }
        }

        /// <summary>
        /// Switching level resets the mode to plan before the options are recalculated.
        /// </summary>
        protected void RadioButton_LevelWork_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton_SelectPlan.Checked = true;
            CheckComponentEnabled();
        }

        protected void RadioButton_SelectPlan_CheckedChanged(object sender, EventArgs e)
        {
            CheckComponentEnabled();
        }

        protected void CheckBox_GeneralContractor_CheckedChanged(object sender, EventArgs e)
        {
            CheckComponentEnabled();
        }

        /// <summary>
        /// Each combo in the chain resets the next one to its first item and then calls this method
        /// again with that combo as sender, so the reset runs all the way down to Work. Example: a
        /// change of Region resets Object, TypeObject, Element, KindWork and Work. Work, climate
        /// zone, exploitation category and sanction start no reset. The sender must be an
        /// ASPxComboBox.
        /// </summary>
        protected void ComboBox_GeneralContractor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_GeneralContractor")
            {
                ComboBox_GeneralContract.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_GeneralContract, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_GeneralContract")
            {
                ComboBox_Contractor.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_Contractor, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_Contractor")
            {
                ComboBox_Region.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_Region, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_Region")
            {
                ComboBox_Object.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_Object, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_Object")
            {
                ComboBox_TypeObject.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_TypeObject, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_TypeObject")
            {
                ComboBox_Element.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_Element, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_Element")
            {
                ComboBox_KindWork.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_KindWork, null);
            }
            if ((sender as DevExpress.Web.ASPxEditors.ASPxComboBox).ID == "ComboBox_KindWork")
            {
                ComboBox_Work.SelectedIndex = 0;
                ComboBox_GeneralContractor_SelectedIndexChanged(ComboBox_Work, null);
            }
        }

        /// <summary>
        /// Resets only the filter selections and the grouping caption. The checkboxes and grouping
        /// lists keep their state.
        /// </summary>
        protected void Button_CancelSelection_Click(object sender, EventArgs e)
        {
            CancelDetail();
            Label_LevelInfo.Text = "Строка данных";
        }

        /// <summary>
        /// Runs on the thread started by Button_RunReport_Click. Every outcome is reported only
        /// through ModuleOper.CheckedSql under GuidId. A failure in preparing the file posts an
        /// error and ends the method early; otherwise it always ends with either "Завершено" or an
        /// error status.
        /// </summary>
        protected void RunReport()
        {
            string reportFilename = string.Empty;
            string reportPhisicalPatch = string.Empty;
            string reportPhisicalDir = string.Empty;
            string reportVirtualDir = string.Empty;

            // The folder name is the month name in the current culture plus the year, so each
            // calendar month gets its own folder. The physical and virtual paths share the same
            // relative part.
            string dirName = (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Now.Month)) + " " + DateTime.Now.Year;
            reportPhisicalDir = Server.MapPath("~") + "\\" + "Reports" + "\\" + "ModuleAnalisys" + "\\" + dirName;
            reportVirtualDir = "~" + "\\" + "Reports" + "\\" + "ModuleAnalisys" + "\\" + dirName;
            try
            {
                if (!Directory.Exists(reportPhisicalDir)) Directory.CreateDirectory(reportPhisicalDir);

                // The timestamp has one-second precision. File.Copy without overwrite throws if
                // the target already exists, and the catch below turns that into the run's error
                // status.
                reportFilename = "Analisys" + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                reportPhisicalPatch = reportPhisicalDir + "\\" + reportFilename;

                File.Copy(Server.MapPath("~") + "\\" + "ModuleAnalisys" + "\\" + "analisys.xlsx", reportPhisicalPatch);
            }
            catch (Exception ex)
            {
                // The error text starts with the caption, so Page_Load stops polling.
                ModuleOper.CheckedSql.Add(GuidId, "Ошибка: " + ex.Message);
                return;
            }

            // Any status that is neither final nor an error keeps Page_Load refreshing.
            ModuleOper.CheckedSql.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + "Анализ содержания...");

            string exceptioneMessage = string.Empty;
            string eVirtualPath = reportVirtualDir + "\\" + reportFilename;
            string UserName = this.Page.User.Identity.Name;

            MSO.Excel.Excel Ex = null;

            try
            {
                D_MONTH d_month = new D_MONTH();
                // Fallbacks when nothing is selected: the current year, and 0 for each month. The
                // year comes from the item's "YEAR" field and the months from the item value.
                int Level_Year = ComboBox_LevelYear.SelectedItem != null ? Convert.ToInt32(ComboBox_LevelYear.SelectedItem.GetValue("YEAR")) : DateTime.Now.Year;
                int Level_Month1 = ComboBox_LevelMonthBegin.SelectedItem != null ? Convert.ToInt32(ComboBox_LevelMonthBegin.SelectedItem.Value) : 0;
                int Level_Month2 = ComboBox_LevelMonthEnd.SelectedItem != null ? Convert.ToInt32(ComboBox_LevelMonthEnd.SelectedItem.Value) : 0;

                // 0 for work level, 1 for any other level.
                int Level_Options = RadioButton_LevelWork.Checked ? 0 : 1;

                // Mode codes: plan 0, fact 1, plan-fact 2, fact-plan 3, sanction 4, and -1 if none
                // is checked. Each later line overrides the earlier ones, so the last checked mode
                // in this order wins.
                int Level_OnlyInPlan = RadioButton_SelectPlan.Checked ? 0 : -1;
                Level_OnlyInPlan = RadioButton_SelectFact.Checked ? 1 : Level_OnlyInPlan;
                Level_OnlyInPlan = RadioButton_SelectPlanFact.Checked ? 2 : Level_OnlyInPlan;
                Level_OnlyInPlan = RadioButton_SelectFactPlan.Checked ? 3 : Level_OnlyInPlan;
                Level_OnlyInPlan = RadioButton_SelectSanction.Checked ? 4 : Level_OnlyInPlan;

                DataTable d_result = new DataTable();

                // Passes the virtual path of the new file and the user name along with the period
                // and codes. It returns message text and fills d_result through the out parameter.
                string reportResult = Classes.QueryesSql.Report_Analisys(
                    Level_Year, 
                    Level_Month1, 
                    Level_Month2, 
                    Level_Options, 
                    Level_OnlyInPlan,
                    eVirtualPath, 
                    UserName, out d_result);

                // Any text from the query means failure; otherwise the months of the period go into
                // the template copy under its column headings (row 3), one row each from row 4.
                if (!string.IsNullOrEmpty(reportResult))
                    throw new Exception(reportResult);
                // The workbook is created only after the query succeeds. A null Ex in the catch
                // therefore means no workbook was opened.
                Ex = new MSO.Excel.Excel();
                Ex.OpenDocument(reportPhisicalPatch);
                int rowNum = 4;
                foreach (DataRow r in d_result.Rows)
                {
                    Ex.SetValueStr("A" + rowNum, r["N_MONTH"].ToString());
                    Ex.SetValueInt("B" + rowNum, Convert.ToInt32(r["YEAR"]), false);
                    Ex.SetValueDouble("C" + rowNum, Convert.ToDouble(r["COST_PLAN"]));
                    Ex.SetValueDouble("D" + rowNum, Convert.ToDouble(r["COST_FACT"]));
                    rowNum++;
                }
                // The result overwrites the copied template at the same path.
                Ex.SaveDocument(reportPhisicalPatch, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                Ex.CloseDocument();
                Ex.Dispose();
            }

            catch (Exception ex)
            {
                // Closes and disposes the workbook if one was opened. The copied file stays on
                // disk, and the message is kept for the final status.
                if (Ex != null)
                {
                    Ex.CloseDocument();
                    Ex.Dispose();
                }
                exceptioneMessage = ex.Message;
            }

            // Stays empty and is passed to AddReportsDetail unchanged.
            string sError = string.Empty;

            try
            {
                // Runs whether or not the report succeeded, so the file path is recorded either
                // way. The value 90 is passed as it stands.
                QueriesEntities.AddReportsDetail(
                    SessionManager.GetApplicationId(this.Page), 
                    90, 
                    SessionManager.GetUserIndex(this.Page), 
                    eVirtualPath, 
                    sError);
            }
            catch (Exception ex)
            {
                // A failure here becomes the status only if no earlier error has already been
                // kept.
                if (exceptioneMessage == string.Empty) exceptioneMessage = ex.Message;
            }

            // Both texts are final for Page_Load, which ends the polling.
            if (exceptioneMessage != string.Empty) ModuleOper.CheckedSql.Add(GuidId, "Ошибка: " + exceptioneMessage);
            else ModuleOper.CheckedSql.Add(GuidId, "Завершено");
            gridReportInfo.DataBind();
        }

        /// <summary>
        /// Shows the wait text and sets GuidId before the thread starts, because RunReport reads
        /// that field. The redirect then ends this request while the thread keeps running, and the
        /// page reloads with the id so Page_Load can poll.
        /// </summary>
        protected void Button_RunReport_Click(object sender, EventArgs e)
        {
            LabelRun.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + "Анализ содержания...";
            LabelRun.Visible = true;

            GuidId = System.Guid.NewGuid();

            SessionManager.GetUserIndex(Page); // the report thread reads the session after this request ends
            ThreadStart threadRun = new ThreadStart(RunReport);
            Thread thread = new Thread(threadRun);
            thread.Start();

            Response.Redirect("Analisys.aspx?ID=" + GuidId);
        }

        protected void CheckBox_Options_UseOverPlan_CheckedChanged(object sender, EventArgs e)
        {
            CheckComponentEnabled();
        }

        /// <summary>
        /// Joins the non-empty grouping levels in order, each followed by a comma, and ends with
        /// the cost word. Level1 is assigned rather than appended, replacing the reset text.
        /// Example: Level1 empty, Level2 "Район" and Level3 "Работа" gives "Район, Работа,
        /// Стоимость".
        /// </summary>
        protected void ComboBox_Level1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox_Level1.Text == string.Empty 
                && ComboBox_Level2.Text == string.Empty 
                && ComboBox_Level3.Text == string.Empty 
                && ComboBox_Level4.Text == string.Empty)
                Label_LevelInfo.Text = "Строка данных";
            else Label_LevelInfo.Text = string.Empty;
            if (ComboBox_Level1.Text != string.Empty)
                Label_LevelInfo.Text = ComboBox_Level1.Text + ", ";
            if (ComboBox_Level2.Text != string.Empty)
                Label_LevelInfo.Text = Label_LevelInfo.Text + ComboBox_Level2.Text + ", ";
            if (ComboBox_Level3.Text != string.Empty)
                Label_LevelInfo.Text = Label_LevelInfo.Text + ComboBox_Level3.Text + ", ";
            if (ComboBox_Level4.Text != string.Empty)
                Label_LevelInfo.Text = Label_LevelInfo.Text + ComboBox_Level4.Text + ", ";
            Label_LevelInfo.Text = Label_LevelInfo.Text + "Стоимость";
        }
    }
}
