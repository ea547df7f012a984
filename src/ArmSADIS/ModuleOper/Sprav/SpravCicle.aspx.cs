/*
 * Lets a user edit monthly cycle values for the chosen technological work and year, in a grid
 * bound through an object data source to GetCiclics and UpdateCiclic. The user's choices live in
 * session: the year spin edit writes "Year", the works combo writes "WorkID" and "WorkGroupID",
 * and the group combo writes "SPRAV_CICLE_WORK_GROUP_ID". FillVars reads these back into fields at
 * the start of each handler that needs them. When a work is chosen, CheckCiclic first inserts any
 * missing climate zone and category combinations, and then the grid is bound. Copy buttons move
 * month data between rows or years through QueriesSpravSql, and the grid is rebound after each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using DevExpress.Data;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.ModuleOper.Sprav
{
    public class SpravCicle : System.Web.UI.Page
    {
        #region Fields
        protected DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_Info;
        protected ASPxButton Button_ExportToXLS;
        protected ASPxLabel Label_ExportToXLS;
        protected ASPxComboBox ComboBox_ExportMode;
        protected DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_CopyRow;
        protected ASPxButton ButtonCopyUp;
        protected ASPxButton ButtonCopyDown;
        protected ASPxButton ButtonCopyUpAll;
        protected ASPxButton ButtonCopyDownAll;
        protected ASPxLabel ASPxLabel1;
        protected DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel Panel_CopyTable;
        protected ASPxButton ButtonCopyYearPrior;
        protected ASPxLabel Label_InfoProcess;
        protected DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoActual2;
        protected DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoTypeObject1;
        protected DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoTypeObject2;
        protected DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoPriceLevel1;
        protected DevExpress.Web.ASPxEditors.ASPxLabel Label_InfoPriceLevel2;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel;
        protected SqlDataSource DSWorkGroups;
        protected ASPxComboBox ComboBox_Group;
        protected SqlDataSource DSWorks;
        protected ASPxComboBox ComboBox_Works;
        protected UpdateProgress UpdateProgress3;
        protected ObjectDataSource DSCiclic;
        protected ASPxLabel Label_Year;
        protected ASPxLabel Label_Month1;
        protected ASPxLabel Label_Month2;
        protected ASPxLabel Label_Month3;
        protected ASPxLabel Label_Month4;
        protected ASPxLabel Label_Month5;
        protected ASPxLabel Label_Month6;
        protected ASPxLabel Label_Month7;
        protected ASPxLabel Label_Month8;
        protected ASPxLabel Label_Month9;
        protected ASPxLabel Label_Month10;
        protected ASPxLabel Label_Month11;
        protected ASPxLabel Label_Month12;
        protected ASPxSpinEdit SpinEdit_Year;
        protected ASPxSpinEdit SpinEdit_Month_1;
        protected ASPxSpinEdit SpinEdit_Month_2;
        protected ASPxSpinEdit SpinEdit_Month_3;
        protected ASPxSpinEdit SpinEdit_Month_4;
        protected ASPxSpinEdit SpinEdit_Month_5;
        protected ASPxSpinEdit SpinEdit_Month_6;
        protected ASPxSpinEdit SpinEdit_Month_7;
        protected ASPxSpinEdit SpinEdit_Month_8;
        protected ASPxSpinEdit SpinEdit_Month_9;
        protected ASPxSpinEdit SpinEdit_Month_10;
        protected ASPxSpinEdit SpinEdit_Month_11;
        protected ASPxSpinEdit SpinEdit_Month_12;
        protected ASPxGridView gridCiclic;

        /// <summary>
        /// The value -1 in these three fields means nothing is selected; LoadCiclics and LoadCiclic
        /// return nothing while it holds. They are filled from session by FillVars, so each handler
        /// calls FillVars before using them.
        /// </summary>
        private int year = -1;
        private int workGroupID = -1;
        private int workID = -1;
        #endregion

        #region Methods
        private void FillVars()
        {
            // These two are unboxed with a direct int cast, so the session values must be stored
            // as boxed ints; the handlers store -1 or use Convert.ToInt32 before storing. "Year"
            // goes through Convert.ToInt32 instead, because it is stored straight from the spin
            // edit's Value.
            workGroupID = (int)Session["WorkGroupID"];
            workID = (int)Session["WorkID"];
            year = Convert.ToInt32(Session["Year"]);
        }
        private void CheckControls()
        {
        }
        /// <summary>
        /// Sends one Copy_CiclicDetails call per visible grid row. Each call passes the row's id
        /// both as an int and as a string, with the two years. Rows that are paged out or filtered
        /// out of the grid are not copied.
        /// </summary>
        private void CopyCilicDetailToYear(int sourceYear, int destYear) 
        {
            int ciclicId;
            for (int i = 0; i < gridCiclic.VisibleRowCount; ++i) 
            {
                ciclicId = Convert.ToInt32(gridCiclic.GetRowValues(i, "CiclicId"));
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Copy_CiclicDetails(ciclicId, ciclicId.ToString(), sourceYear, destYear), ExceptionAction.eaErrorPage);        
            }
        }
        /// <summary>
        /// Reads a single cycle and its month values for the session year, and returns null when no
        /// year is set. The object from the last row returned by View_Ciclic is kept, so if the
        /// query finds no row the result is also null.
        /// </summary>
        private Ciclic LoadCiclic(int ciclicId) 
        {
            FillVars();
            if (year == -1) return null;
         
            // Получение таблиц цикличности и ремонтов
            System.Data.DataTable table;
            // Форма цикличности
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.View_Ciclic(ciclicId, out table), ExceptionAction.eaErrorPage);          
            System.Data.DataTable curr;
            Ciclic obj = null;
            foreach (System.Data.DataRow row in table.Rows) 
            {   
                // Расчитать месяца цикла
                obj = new Ciclic();
                obj.CiclicId = (int)row["C_CICLIC"];
                obj.ClimatZone = (string)row["N_CLIMAT_ZONE"];
                obj.Category = (string)row["N_EXPL_CATEGORY"];
                obj.CoefValueWork = (double)row["COEF_VALUE_WORK"];
                // Данные для года
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_CiclicDetailsByYear(obj.CiclicId, year, out curr), ExceptionAction.eaErrorPage);          
                foreach (System.Data.DataRow row_curr in curr.Rows) 
                {
                    obj.SetMonth((int)row_curr["MONTH_NUM"], (int)row_curr["C_MONTH"], (double)row_curr["CICLIC_VALUE"]);
                }
            }
            return obj;
        }
        /// <summary>
        /// Fills the caller's list rather than returning a new one. If any of the three ids is -1,
        /// the list is left empty and the grid shows no rows.
        /// </summary>
        private void LoadCiclics(List<Ciclic> ciclics, int workGroupID, int workID, int year)
        {
            if (workGroupID == -1 || workID == -1 || year == -1) return;

            // Загрузить все данные должности\структурного подразделения
            System.Data.DataTable list;
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.View_Ciclics(workGroupID, workID, out list), ExceptionAction.eaErrorPage);          
            System.Data.DataTable curr;         
            
            Ciclic obj;
            foreach (System.Data.DataRow row in list.Rows) 
            {             
                obj = new Ciclic();
                obj.CiclicId = (int)row["C_CICLIC"];
                obj.ClimatZone = (string)row["N_CLIMAT_ZONE"];
                obj.Category = (string)row["N_EXPL_CATEGORY"];
                obj.CoefValueWork = (double)row["COEF_VALUE_WORK"];
                // The object is added before its months are loaded; it is the same reference, so
                // the months set below still show up in the list.
                ciclics.Add(obj);

                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_CiclicDetailsByYear(obj.CiclicId, year, out curr), ExceptionAction.eaErrorPage);          
                foreach (System.Data.DataRow row_curr in curr.Rows)
                {
                    obj.SetMonth((int)row_curr["MONTH_NUM"], (int)row_curr["C_MONTH"], (double)row_curr["CICLIC_VALUE"]);
                }
            }
        }
        /// <summary>
        /// Makes sure the current work has one cycle row for each climate zone and category pair
        /// with a positive key. Any pair not in the existing list is inserted with the default
        /// coefficient. For example, 2 zones and 3 categories give 6 pairs; if 4 already exist, 2
        /// rows are inserted.
        /// </summary>
        private void CheckCiclic() 
        {
            // Для работы проверить наличие всех возможных видов цикличности ремонтов
            using (ArmActiveEntities db = new ArmActiveEntities())
            {
                System.Data.DataTable list;
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_Ciclics(workGroupID, workID, out list), ExceptionAction.eaErrorPage);          
                System.Data.DataTable listClimatZone;
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_ClimatZoneKeys(out listClimatZone), ExceptionAction.eaErrorPage);          
                System.Data.DataTable listExplCategory;
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_ExplCatagoryKeys(out listExplCategory), ExceptionAction.eaErrorPage);          
            
                bool find;
                foreach (System.Data.DataRow climatZoneRow in listClimatZone.Rows) 
                {
                    // Проверка что не новая запись
                    if ((int)climatZoneRow["C_CLIMAT_ZONE"] <= 0) continue;

                    foreach (System.Data.DataRow explCategoryRow in listExplCategory.Rows) 
                    {
                        // Проверка что не новая запись
                        if ((int)explCategoryRow["C_EXPL_CATEGORY"] <= 0) continue;
                        find = false;
                        // A linear search of the existing cycles for this zone and category pair;
                        // the break stops at the first match.
                        foreach (System.Data.DataRow row in list.Rows) 
                        {
                            if (
                                ((int)row["C_EXPL_CATEGORY"] == (int)explCategoryRow["C_EXPL_CATEGORY"]) &&
                                ((int)row["C_CLIMAT_ZONE"] == (int)climatZoneRow["C_CLIMAT_ZONE"])
                                )
                            {
                                find = true;
                                break;
                            }
                        }
                        if (!find)
                        {
                            // Добавление цикла
                            S_CICLIC obj = new S_CICLIC();
                            obj.C_EXPL_CATEGORY = (int)explCategoryRow["C_EXPL_CATEGORY"];
                            obj.C_CLIMAT_ZONE = (int)climatZoneRow["C_CLIMAT_ZONE"];
                            obj.C_WORK_GROUP = workGroupID; 
                            obj.C_WORK = workID; 
                            obj.COEF_VALUE_WORK = Ciclic.CoefValueWorkDefault;
                            // SaveChanges runs once for each insert, so rows already inserted stay
                            // saved even if a later insert fails.
                            db.S_CICLIC.AddObject(obj);
                            db.SaveChanges();
                        }
                    }
                }   
            }          
        }
        /// <summary>
        /// Enables a month's spin edit and shows its grid column only when D_MONTH has a row for
        /// that month number in the current year. Month numbers run from 1 to Month.MonthCount.
        /// </summary>
        private void UpdateMonthControls()
        {
            using (ArmActiveEntities db = new ArmActiveEntities())
            {
                var list = db.D_MONTH.Where(seg => seg.YEAR == year).OrderBy(seg => seg.YEAR);
                
                // Обновить месяца для введения данных ( для дефолтного года их может и не быть )
                bool exists;
                System.Web.UI.Control spinEdit = null;
                for (int i = 1; i <= Month.MonthCount; ++i)
                {
                    exists = false;
                    foreach (D_MONTH obj in list) 
                    {
                        if (obj.MONTH_NUM == i)
                        {
                            exists = true;
                            break;
                        }
                    }

                    // Позволяет вводить данные
                    spinEdit = UpdatePanel.FindControl("SpinEdit_Month_" + i);
                    if (spinEdit != null)
                    {
                        ((ASPxSpinEdit)spinEdit).Enabled = exists;
                    }
                    // Установить видимость колонок грида
                    gridCiclic.Columns["Month_" + i].Visible = exists;
                }
            }
        }
        /// <summary>
        /// Shows or hides the grid, the year selector and every month label and spin edit together.
        /// It does not check which months exist; UpdateMonthControls handles that.
        /// </summary>
        private void SetMonthControlsState(bool visible) 
        {                                 
            gridCiclic.Visible = visible;
            Label_Year.Visible = visible;
            SpinEdit_Year.Visible = visible;
            System.Web.UI.Control spinEdit = null;
            for (int i = 1; i <= Month.MonthCount; ++i)
            {
                spinEdit = UpdatePanel.FindControl("SpinEdit_Month_" + i);
                if (spinEdit != null) ((ASPxSpinEdit)spinEdit).Visible = visible;
                spinEdit = UpdatePanel.FindControl("Label_Month" + i);
                if (spinEdit != null) ((ASPxLabel)spinEdit).Visible = visible;
            }  
        }

        /// <summary>
        /// The Select method of the grid's data source. It takes its filter from session through
        /// FillVars, so it sees whatever the combo box and year handlers last stored.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public List<Ciclic> GetCiclics()
        {
            FillVars();
            List<Ciclic> lstCiclics = new List<Ciclic>();            
            LoadCiclics(lstCiclics, workGroupID, workID, year);            
            return lstCiclics;
        }
        /// <summary>
        /// The Update method of the grid's data source, also called directly by
        /// Button_PasteRow_Click. It saves the coefficient on S_CICLIC first, then inserts or
        /// updates one detail row for each month that exists in the session year.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        public void UpdateCiclic(Ciclic ciclic)
        {
            FillVars();
            using (ArmActiveEntities db = new ArmActiveEntities())
            {
                var query = db.S_CICLIC.Where(seg => seg.C_CICLIC == ciclic.CiclicId);
                foreach (S_CICLIC obj in query)
                {
                    obj.COEF_VALUE_WORK = ciclic.CoefValueWork;
                }
                // The coefficient is saved here before any month is written, so it stays saved
                // even if a later month write throws.
                db.SaveChanges();

                int monthId;
                double monthValue;
                int ciclicDetailId;
                for (int i = 1; i <= Month.MonthCount; ++i)
                {
                    monthValue = ciclic.GetMonthValue(i);
                    monthId = ciclic.GetMonthId(i);

                    // Такого месяца в таблице не может быть - это ошибочная ситуация
                    if (monthId == -1) 
                    {                    
                        var queryMonths = db.D_MONTH.Where(seg => (seg.YEAR == year) && (seg.MONTH_NUM == i));
                        foreach (D_MONTH obj in queryMonths)
                        {
                            monthId = obj.C_MONTH;
                            break;
                        }                   
                    }
                    
                    // Месяц для года не найден - запись пропускается
                    if (monthId == -1) continue;

                    // Определить есть ли данные по цикличности
                    ciclicDetailId = -1;
                    var queryCiclicDetail = db.S_CICLIC_DETAIL.Where(seg => ((seg.C_CICLIC == ciclic.CiclicId) && (seg.C_MONTH == monthId)));
                    foreach (S_CICLIC_DETAIL obj in queryCiclicDetail)
                    {
                        ciclicDetailId = obj.C_CICLIC_DETAIL;
                        break;
                    }

                    // No detail row for this cycle and month means an insert; otherwise an update.
                    // Both record an event whose status comes from the bool that CheckIfErrorDB
                    // returns. Because these calls use eaThrowException, a failure can throw out
                    // of the loop, and later months are then not written.
                    if (ciclicDetailId == -1)
                    {
                        EventManager.pushEvent(Page, (int)EventID.CICLIC, ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Insert_CiclicDetail(ciclic.CiclicId, monthId, monthValue), ExceptionAction.eaThrowException) ? (int)EventStatus.OK_INSERT : (int)EventStatus.ERROR_INSERT);
                    }
                    else
                    {
                        EventManager.pushEvent(Page, (int)EventID.CICLIC, ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Update_CiclicDetail(ciclic.CiclicId, monthId, monthValue), ExceptionAction.eaThrowException) ? (int)EventStatus.OK_UPDATE : (int)EventStatus.ERROR_UPDATE);
                    }
                }
            }
        }       
        #endregion

        #region Events
        /// <summary>
        /// On the first request only, finds the year range held in D_MONTH, selects its lowest
        /// year, resets the work selection in session to -1 and binds the group and works lists.
        /// Postbacks rely on the session and control state set here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) 
            {
                GeneratorDbControls.UpdateConnectionStrings(Request);
                System.Linq.IQueryable<D_MONTH> list;
                int yearMin;
                int yearMax;
                using (ArmActiveEntities db = new ArmActiveEntities())
                {
                    // Определить возможный диапазон лет для таблиц цикличности
                    // Если таблицы цикличности вводятся для всех доступных лет, то в таблице D_MONTH должно быть записано весь возможный диапазон лет             
                    list = db.D_MONTH.Select(seg => seg);                    
                    // The range is found by scanning every D_MONTH row; with no rows it would stay
                    // at int.MaxValue and int.MinValue, so the page throws instead.
                    if (list.Count() == 0) throw new Exception("Отсутствуют доступные месяцы!");                    
                    yearMin = int.MaxValue;
                    yearMax = int.MinValue;
                    foreach (D_MONTH obj in list)
                    {
                        if (yearMin > obj.YEAR) yearMin = obj.YEAR;
                        if (yearMax < obj.YEAR) yearMax = obj.YEAR;
                    }

                    SpinEdit_Year.MinValue = yearMin;
                    SpinEdit_Year.MaxValue = yearMax;
                    // Starting at the lowest year means the months shown and the export list both
                    // start from yearMin.
                    SpinEdit_Year.Value = yearMin;
                    year = Convert.ToInt32(SpinEdit_Year.Value);

                    // Обновить доступные месяца для ввода
                    UpdateMonthControls();

                    // Сбросить тип работ и группу работ                
                    Session["WorkGroupID"] = -1;
                    Session["WorkID"] = -1;

                    // Установить год для фильтра групп технологических работ
                    Session["Year"] = SpinEdit_Year.Value;
                    // The group filter key is reset to -1 here; it is stored again when the user
                    // changes the group.
                    Session["SPRAV_CICLE_WORK_GROUP_ID"] = -1;
                    DSWorkGroups.DataBind();
                    ComboBox_Group.DataBind();
                    // Selecting the first group here does not raise
                    // ComboBox_Group_SelectedIndexChanged, so the group key in session stays -1
                    // until the user makes a choice.
                    if (ComboBox_Group.Items.Count > 0) ComboBox_Group.SelectedIndex = 0;

                    // Обновить тип работ - это сбросит идентификатор работ и группы работ                                               
                    FillVars();
                    DSWorks.DataBind();
                }
                
                // Список годов для экспорта в XLS
                for (int i = Convert.ToInt32(SpinEdit_Year.MinValue); i <= Convert.ToInt32(SpinEdit_Year.MaxValue); ++i)
                {
                    ComboBox_ExportMode.Items.Add(i.ToString());
                }     
                ComboBox_ExportMode.SelectedIndex = 0;
            }
        }
        protected void ComboBox_Works_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ids are stored as ints so that the direct casts in FillVars succeed.
            Session["WorkID"] = Convert.ToInt32(ComboBox_Works.SelectedItem.GetValue("C_WORK"));
            Session["WorkGroupID"] = Convert.ToInt32(ComboBox_Works.SelectedItem.GetValue("C_WORK_GROUP"));

            // Удостовериться что для таблицы цикличности присуствуют все записи
            FillVars();
            CheckCiclic();
            // Clearing the focus lets gridCiclic_DataBound focus the first row of the new data.
            gridCiclic.FocusedRowIndex = -1;
            gridCiclic.DataBind();
        }
        protected void ComboBox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw combo value; the works data source presumably filters on this key.
            // The work selection in session is not changed here.
            Session["SPRAV_CICLE_WORK_GROUP_ID"] = ComboBox_Group.Value;

            // Сбросить данные по типу работ              
            ComboBox_Works.Text = String.Empty;
            ComboBox_Works.SelectedIndex = -1;

            // Обновить тип работ - это сбросит идентификатор работ и группы работ                                               
            FillVars();
            DSWorks.DataBind();
        }
        /// <summary>
        /// Rebinding happens only when a work has been chosen; without one, GetCiclics would return
        /// nothing anyway.
        /// </summary>
        protected void SpinEdit_Year_ValueChanged(object sender, EventArgs e)
        {           
            // Установить год
            Session["Year"] = SpinEdit_Year.Value;
            FillVars();

            // Обновить доступные месяца для ввода
            UpdateMonthControls();
            if (workID != -1) gridCiclic.DataBind();
        }
        /// <summary>
        /// Counts the works returned and hides the grid and month editors when there are none.
        /// </summary>
        protected void DSWorks_Selected(object sender, EntityDataSourceSelectedEventArgs e)
        {
            int count = 0;
            foreach (var work in e.Results) 
            {
                ++count;
            }  
            bool exists = (count > 0);
            // установить видимые элементы при выборки типа работ
            SetMonthControlsState(exists);  
        }

        /// <summary>
        /// Loads the focused row's cycle for the session year and puts its month values into the
        /// spin edits, ready for Button_PasteRow_Click.
        /// </summary>
        protected void Button_CopyRow_Click(object sender, EventArgs e)
        {
            // Получить данные цикличности по идентификатору                      
            int ciclicId = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            Ciclic ciclic = LoadCiclic(ciclicId);
            if (ciclic == null) return;

            // Обновить данные для ввода
            System.Web.UI.Control spinEdit = null;
            for (int i = 1; i <= Month.MonthCount; ++i)
            {                                
                // Месяца будут установлены видимыми только если была успешно загружена группа работ                
                spinEdit = UpdatePanel.FindControl("SpinEdit_Month_" + i);
                if (spinEdit != null) ((ASPxSpinEdit)spinEdit).Value = ciclic.GetMonthValue(i);
            }  
        }
        protected void Button_PasteRow_Click(object sender, EventArgs e)
        {
            // Получить данные цикличности по идентификатору                      
            int ciclicId = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            Ciclic ciclic = LoadCiclic(ciclicId);
            if (ciclic == null) return;

            // Обновить данные для ввода
            System.Web.UI.Control spinEdit = null;
            for (int i = 1; i <= Month.MonthCount; ++i)
            {
                // Месяца будут установлены видимыми только если была успешно загружена группа работ
                spinEdit = UpdatePanel.FindControl("SpinEdit_Month_" + i);
                if (spinEdit != null) ciclic.SetMonthValue(i, Convert.ToDouble(((ASPxSpinEdit)spinEdit).Value));
            }  
           
            // Сохранить данные
            UpdateCiclic(ciclic);
            gridCiclic.DataBind();
        }
        /// <summary>
        /// Writes the number of rows returned into the year label.
        /// </summary>
        protected void DSCiclic_Selected(object sender, EntityDataSourceSelectedEventArgs e)
        {
            int count = 0;
            foreach (var work in e.Results)
            {
                ++count;
            }  
            Label_Year.Text = count.ToString();
        }

        protected void ButtonCopyUp_Click(object sender, EventArgs e)
        {
            // Returns when the grid is empty or the first row has focus, since there is no row
            // above it.
            if ((gridCiclic.VisibleRowCount == 0) || (gridCiclic.FocusedRowIndex == 0)) return;
            FillVars();
            // The focused row's id is the first argument to Copy_CiclicDetails. The neighbour's
            // id, as a string, is the second. Both year arguments are the current year.
            int ciclicDest = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            // Copies the focused row's values into the row directly above, within the same year.
            string ciclicSource = Convert.ToString(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex - 1, "CiclicId"));
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Copy_CiclicDetails(ciclicDest, ciclicSource, year, year), ExceptionAction.eaErrorPage); 
            gridCiclic.DataBind();
        }
        protected void ButtonCopyDown_Click(object sender, EventArgs e)
        {
            // Returns when the grid is empty or the last row has focus, since there is no row
            // below it.
            if ((gridCiclic.VisibleRowCount == 0) || (gridCiclic.FocusedRowIndex == gridCiclic.VisibleRowCount - 1)) return;
            FillVars();
            int ciclicDest = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            string ciclicSource = Convert.ToString(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex + 1, "CiclicId"));
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Copy_CiclicDetails(ciclicDest, ciclicSource, year, year), ExceptionAction.eaErrorPage); 
            gridCiclic.DataBind();
        }
        /// <summary>
        /// Like ButtonCopyUp_Click, but the string argument lists every row above the focused one.
        /// </summary>
        protected void ButtonCopyUpAll_Click(object sender, EventArgs e)
        {
            if ((gridCiclic.VisibleRowCount == 0) || (gridCiclic.FocusedRowIndex == 0)) return;
            FillVars();
            int ciclicDest = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            string ciclicSource = "";
            // The targets are a comma-separated list of the ids of all rows above the focused one.
            // For example, focus on row 3 gives the ids of rows 0, 1 and 2, such as "5,7,9".
            for (int i = 0; i < gridCiclic.FocusedRowIndex; ++i)
            {
                if (ciclicSource != "") ciclicSource += ",";
                ciclicSource += Convert.ToString(gridCiclic.GetRowValues(i, "CiclicId"));
            }
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Copy_CiclicDetails(ciclicDest, ciclicSource, year, year), ExceptionAction.eaErrorPage); 
            gridCiclic.DataBind();
        }
        protected void ButtonCopyDownAll_Click(object sender, EventArgs e)
        {
            // Like ButtonCopyDown_Click, but with the ids of every row below the focused one. For
            // example, with 4 rows and row 1 focused, the string holds the ids of rows 2 and 3.
            if ((gridCiclic.VisibleRowCount == 0) || (gridCiclic.FocusedRowIndex == gridCiclic.VisibleRowCount - 1)) return;
            FillVars();
            int ciclicDest = Convert.ToInt32(gridCiclic.GetRowValues(gridCiclic.FocusedRowIndex, "CiclicId"));
            string ciclicSource = "";
            for (int i = gridCiclic.FocusedRowIndex+1; i < gridCiclic.VisibleRowCount; ++i)
            {
                if (ciclicSource != "") ciclicSource += ",";
                ciclicSource += Convert.ToString(gridCiclic.GetRowValues(i, "CiclicId"));
            }
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Copy_CiclicDetails(ciclicDest, ciclicSource, year, year), ExceptionAction.eaErrorPage); 
            gridCiclic.DataBind();
        }
        /// <summary>
        /// Copies each visible cycle's details from the session year to the year before it. The
        /// grid stays on the current year, so the copied data appears only after switching years.
        /// </summary>
        protected void ButtonCopyYearPrior_Click(object sender, EventArgs e)
        {
            if (gridCiclic.VisibleRowCount == 0) return;
            FillVars();
            CopyCilicDetailToYear(year, year-1);
            gridCiclic.DataBind();
        }
        /// <summary>
        /// The same as ButtonCopyYearPrior_Click, but it copies into the following year.
        /// </summary>
        protected void ButtonCopyYearNext_Click(object sender, EventArgs e)
        {
            if (gridCiclic.VisibleRowCount == 0) return;
            FillVars();
            CopyCilicDetailToYear(year, year + 1);
            gridCiclic.DataBind();
        }
        /// <summary>
        /// After each bind, the first row gets focus when nothing is focused, so the copy buttons
        /// always have a row to use once the grid has data.
        /// </summary>
        protected void gridCiclic_DataBound(object sender, EventArgs e)
        {
            if ((gridCiclic.VisibleRowCount > 0) && (gridCiclic.FocusedRowIndex == -1))
            {
                gridCiclic.FocusedRowIndex = 0;
            }
            CheckControls();
        }

        /// <summary>
        /// The local year shadows the field and comes from the export combo, not from session. So
        /// the export can cover a different year from the one shown in the grid.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            int year = Convert.ToInt32(ComboBox_ExportMode.Value);
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Ciclics, year);
        }
        protected void ComboBox_ExportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }       
        #endregion
    }
}
