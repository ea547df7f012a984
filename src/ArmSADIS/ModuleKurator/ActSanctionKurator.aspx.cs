/*
 * Page where a curator picks a sanction act and an object and adds sanction rows to a grid grouped
 * by object name. On the first request it builds the curator's contract list and object filter and
 * stores both in session, redirecting when there are no contracts. It then selects the first
 * contract and binds the grid. Combo handlers store the chosen ids in session and rebind dependent
 * controls. Row validation copies the edit-form values into Session keys and RowInserting reads
 * them back, so the insert depends on validation having run first in the same callback.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using ArmSADIS.Classes;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxTreeList;

namespace ArmSADIS.ModuleKurator
{
    #region Partial ASPX Class defined : ActSanctionKurator
    /// <summary>
    /// Опись штрафных санкций куратора
    /// </summary>
    public partial class ActSanctionKurator : System.Web.UI.Page
    {
        #region Control definitions
        /// <summary>
        /// Fields that ASP.NET binds to the server controls with matching IDs in the page markup.
        /// </summary>
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_AddSanction;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel Label_AddSanction;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Expand;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton Button_Collapse;
        protected global::System.Web.UI.ScriptManager ScriptManager_ObjectElements;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_ActSanctions;
        protected global::System.Web.UI.WebControls.ObjectDataSource dsContracts;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Contract;
        protected global::System.Web.UI.WebControls.SqlDataSource dsActs;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_ActSanction;
        protected global::System.Web.UI.WebControls.SqlDataSource dsObjects;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_Object;
        protected global::System.Web.UI.UpdatePanel UpdatePanel_EditSanctions;
        protected global::System.Web.UI.WebControls.SqlDataSource DSActSanctionsDetail;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView gridView;
        protected global::ArmSADIS.UserControls.PageSizer PageSizer1;
        #endregion

        //Флаг для запрета/разрешения позиции кнопки "Добавить" и манипуляцией с combobox
        private bool disabledControls = false;

        /// <summary>
        /// Returns the list stored by LoadContracts, or null if the session has no such list or
        /// holds another type under that key.
        /// </summary>
        public List<ContractItem> GetContracts()
        {
            return Session["Contracts"] as List<ContractItem>;
        }

        /// <summary>
        /// Builds one ContractItem per distinct contract from the curator's objects. It also stores
        /// a comma-separated list of every object GUID as the curator filter. Returns whether any
        /// contract was found.
        /// </summary>
        private bool LoadContracts(int userId)
        {
            List<ObjectItem> lst;
            ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetKuratorObjects(userId, out lst), ExceptionAction.eaErrorPage);

            var lstContracts = new List<ContractItem>();
            string expression = string.Empty;
            foreach (var obj in lst)
            {
                // Every object's GUID is appended in upper case with a leading comma, including
                // objects whose contract is skipped. For objects A and B this gives ",A,B", which
                // becomes "A,B" below.
                expression += string.Format(",{0}", obj.ObjectGuid.ToString().ToUpper());
                // An item is added only for the first object of a contract id that has both a
                // positive contract id and a positive contractor id; that object supplies the
                // names.
                var item = lstContracts.FirstOrDefault(x => x.ContractId == obj.ContractId);
                if (item == null)
                {
                    // Items built here get index 0 and an empty Guid rather than values from the
                    // contract table.
                    if (obj.ContractId > 0 && obj.ContractorId > 0)
                        lstContracts.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName,
                                                          obj.ContractorName, obj.GeneralContractName,
                                                          obj.GeneralContractorName, Guid.Empty));

                }
            }
            Session["Contracts"] = lstContracts;
            // Substring(1) drops the leading comma; with no objects the filter is empty.
            SessionManager.KuratorExpression = expression.Length > 0 ? expression.Substring(1) : string.Empty;
            // lstContracts is never null here, so the result is just whether it has items.
            return (lstContracts != null && lstContracts.Count > 0);
        }

        /// <summary>
        /// Инициализация выбора текущего контракта по умолчанию (первый элемент из списка)
        /// </summary>
        private void InitContract()
        {
            // DataBind loads the items first, so index 0 is the first loaded contract; with no
            // items nothing is selected.
            ComboBox_Contract.DataBind();
            if (ComboBox_Contract.Items.Count > 0)
            {
                ComboBox_Contract.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Варианты активации контролов
        /// </summary>
        private void Check_Controls()
        {
            // The grid can be used only while a sanction act is selected.
            bool isSelectSanction = (ComboBox_ActSanction.SelectedIndex != -1);
            gridView.Enabled = isSelectSanction;
        }


        #region Init and Load Page
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; postbacks rely on control state and session kept
            // from earlier.
            if (!IsPostBack)
            {
                GeneratorDbControls.UpdateConnectionStrings(Request);
                // A missing session value converts to 0.
                var userId = Convert.ToInt32(Session["CurrentUserIndex"]);
                // Response.Redirect(string) ends the response, so the setup below does not run for
                // a curator without contracts.
                if (!LoadContracts(userId))
                    Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx");

                GeneratorDbControls.UpdateConnectionStrings(Request);
                ASPxWebControl.RegisterBaseScript(Page);
                InitContract();
                Check_Controls();
                // Grouping is set before binding, so the first bind already shows rows grouped by
                // object name.
                gridView.GroupBy(gridView.Columns["NAME_OBJECT"]);
                ASPxWebControl.RegisterBaseScript(Page);
                this.gridView.DataBind(); //Грузим Журнал закрепленных объектов
                Check_Controls();
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The page sizer is linked to the grid during Init, before Page_Load binds the grid.
            PageSizer1.GridView = gridView;
        }
        #endregion

        #region Edit GridView
        /// <summary>
        /// Resets every Session key to its "unset" value, then fills in each one whose edit-form
        /// control has a value. The checks below compare against those values.
        /// </summary>
        protected void gridView_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            //Проверка на пустые поля
            Session["Kurator-SelectObject"] = -1; //Object
            Session["Kurator-SelectSanction"] = -1; //Sanction
            Session["Kurator-SelectObjectElement"] = -1; //Object Element 
            Session["Kurator-SelectSanctionValue"] = -1; //Sanction Value
            Session["Kurator-SelectSanctionComments"] = string.Empty; //Sanction Comments
            //Object Info
            DevExpress.Web.ASPxEditors.ASPxComboBox SelectedObject = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("ComboBox_SelectObject");
            if (SelectedObject.SelectedItem != null)
                Session["Kurator-SelectObject"] = Convert.ToInt32(SelectedObject.Value);
            //Sanction Info
            DevExpress.Web.ASPxEditors.ASPxComboBox SelectedSanction = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("ComboBox_SelectSanction");
            if (SelectedSanction.SelectedItem != null)
                Session["Kurator-SelectSanction"] = Convert.ToInt32(SelectedSanction.Value);

            DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel SelectSanctionData = (DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel)gridView.FindEditFormTemplateControl("Panel_SelectSanctionValue");
            DevExpress.Web.ASPxEditors.ASPxSpinEdit SanctionValue = (DevExpress.Web.ASPxEditors.ASPxSpinEdit)SelectSanctionData.FindControl("SpinEdit_SanctionValue");
            // Convert.ToInt32 rounds half to even, so 2.5 is stored as 2. A zero value passes the
            // check.
            if (SanctionValue.Value != null)
                Session["Kurator-SelectSanctionValue"] = Convert.ToInt32(SanctionValue.Value);
            DevExpress.Web.ASPxEditors.ASPxComboBox ObjectElement = (DevExpress.Web.ASPxEditors.ASPxComboBox)SelectSanctionData.FindControl("ComboBox_SelectObjectElement");
            if (ObjectElement.SelectedItem != null)
                Session["Kurator-SelectObjectElement"] = Convert.ToInt32(ObjectElement.Value);
            DevExpress.Web.ASPxEditors.ASPxTextBox locationBox = (DevExpress.Web.ASPxEditors.ASPxTextBox)SelectSanctionData.FindControl("TextBox_SelectLocation");
            // Blank or whitespace-only text counts as empty, but other text is stored untrimmed.
            if (locationBox.Text.Trim() != string.Empty)
                Session["Kurator-SelectSanctionComments"] = locationBox.Text;

            // Each failing check overwrites RowError, so only the last failing message is shown.
            // With object and sanction both empty, the sanction message wins.
            if (Convert.ToInt32(Session["Kurator-SelectObject"]) == -1)
            {
                e.RowError = "Поле 'Объект содержания' не может быть пустым.";
            }
            if (Convert.ToInt32(Session["Kurator-SelectSanction"]) == -1)
            {
                e.RowError = "Поле 'Выбор штрафной санкции' не может быть пустым.";
            }
            if (Convert.ToInt32(Session["Kurator-SelectSanctionValue"]) == -1)
            {
                e.RowError = "Поле 'Объём санкций' не может быть пустым.";
            }
            // The location is valid when either an object element or free text is given.
            if (Convert.ToInt32(Session["Kurator-SelectObjectElement"]) == -1 && Convert.ToString(Session["Kurator-SelectSanctionComments"]) == string.Empty)
            {
                e.RowError = "Для указания местоположения нарушения необходимо заполнить на выбор поле 'Элементы объекта' или поле 'Произвольное местоположение'.";
            }
        }
        /// <summary>
        /// Добавление новой штрафной санкции.
        /// </summary>
        protected void gridView_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Kurator-ActSanctionId comes from ComboBox_Act_SelectedIndexChanged; the other values
            // come from the Session keys set in gridView_RowValidating.
            e.NewValues["C_ACT_SANCTION"] = Convert.ToInt32(Session["Kurator-ActSanctionId"]);
            e.NewValues["C_OBJECT"] = Convert.ToInt32(Session["Kurator-SelectObject"]);
            e.NewValues["C_SANCTION"] = Convert.ToInt32(Session["Kurator-SelectSanction"]);
            // This can still be -1 when only a free-text location was entered.
            e.NewValues["C_OBJECT_ELEMENT"] = Convert.ToInt32(Session["Kurator-SelectObjectElement"]);
            e.NewValues["SANCTION_VALUE"] = Convert.ToInt32(Session["Kurator-SelectSanctionValue"]);
            // SANCTION_COMMENTS is set only when text was entered; otherwise the key is left out
            // of NewValues.
            if (Convert.ToString(Session["Kurator-SelectSanctionComments"]) != string.Empty)
                e.NewValues["SANCTION_COMMENTS"] = Convert.ToString(Session["Kurator-SelectSanctionComments"]);
        }

        /// <summary>
        /// Обработка смены  Акта
        /// </summary>
        protected void ComboBox_Act_SelectedIndexChanged(object sender, EventArgs e)
        {
            var actSanctionId = Convert.ToInt32(ComboBox_ActSanction.Value);
            Session["Kurator-ActSanctionId"] = actSanctionId; //Переменная для DataSource           
            ComboBox_Object.DataBind(); //Грузим Объекты контракта
            // This handler does not itself write Kurator-SanctionObjectId for the object picked
            // here.
            if (ComboBox_Object.Items.Count > 0) //Выбираем первый элемент
                ComboBox_Object.SelectedIndex = 0;
            this.gridView.DataBind(); //Грузим Журнал закрепленных объектов
            // The grid is rebound and all object groups are expanded so the act's rows are
            // visible.
            gridView.ExpandAll();
            Check_Controls();
        }

        /// <summary>
        /// Обработка смены  объекта
        /// </summary>        
        protected void ComboBox_Object_SelectedIndexChanged(object sender, EventArgs e)
        {
            var sanctionObject = Convert.ToInt32(ComboBox_Object.Value);
            Session["Kurator-SanctionObjectId"] = sanctionObject; //для использования в DSActSanctionsDetail      
            Check_Controls();
            gridView.DataBind();
        }

        protected void ComboBox_SelectSanction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Penalty stays 0 when no sanction is chosen, so the sum shows 0.
            double penalty = 0;
            DevExpress.Web.ASPxEditors.ASPxComboBox SelectedSanction = (DevExpress.Web.ASPxEditors.ASPxComboBox)gridView.FindEditFormTemplateControl("ComboBox_SelectSanction");
            if (SelectedSanction.SelectedItem != null)
                penalty = Convert.ToDouble(SelectedSanction.SelectedItem.GetValue("PENALTY"));

            DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel SelectSanctionData = (DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel)gridView.FindEditFormTemplateControl("Panel_SelectSanctionValue");
            DevExpress.Web.ASPxEditors.ASPxSpinEdit SanctionValue = (DevExpress.Web.ASPxEditors.ASPxSpinEdit)SelectSanctionData.FindControl("SpinEdit_SanctionValue");
            DevExpress.Web.ASPxEditors.ASPxLabel SanctionSum = (DevExpress.Web.ASPxEditors.ASPxLabel)SelectSanctionData.FindControl("Label_SanctionSum2");
            // A missing spin value converts to 0. With penalty 150.5 and value 3, the label reads
            // "451.5 руб."; Convert.ToString uses the current culture, so the decimal separator
            // may be a comma.
            SanctionSum.Text = string.Format("{0} руб.", Convert.ToString(Math.Round(penalty * Convert.ToDouble(SanctionValue.Value), 2)));
        }

        #endregion
        #region Control Button
        protected void Button_Collapse_Click(object sender, EventArgs e)
        {
            this.gridView.CollapseAll();
        }

        protected void Button_Expand_Click(object sender, EventArgs e)
        {
            this.gridView.ExpandAll();
        }
        protected void Button_AddSanction_Click(object sender, EventArgs e)
        {
            gridView.AddNewRow();
        }

        protected void SpinEdit_SanctionValue_NumberChanged(object sender, EventArgs e)
        {
            // A change of quantity reruns the sum calculation. That handler finds its controls
            // through the grid and ignores sender.
            this.ComboBox_SelectSanction_SelectedIndexChanged(sender, e);
        }


        #endregion
    }
    #endregion
}
