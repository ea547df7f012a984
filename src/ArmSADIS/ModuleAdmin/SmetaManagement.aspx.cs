using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using Microsoft.SqlServer.Management.Smo;
using System.Data;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using System.Configuration;
using System.Web.Configuration;
using Resources;



namespace ArmSADIS.ModuleAdmin
{
    public partial class SmetaManagement : System.Web.UI.Page
    {
        private const string SESSION_HOSTNAME = "SESSION_HOSTNAME";
        private const string SESSION_DBNAME = "SESSION_DBNAME";
        private const string SESSION_TOACTIVE = "SESSION_TOACTIVE"; 
        private const string CHAR_QUOTE = "\"";// для вставки в строку
        

        /// <summary>
        /// Загрузка данных
        /// </summary>        
        protected void Page_Load(object sender, EventArgs e)
        {
            //--КОГДА НАЖАТА КНОПКА ПОДТВЕРЖДЕНИЯ УДАЛЕНИЯ В ПОДТАБЛИЦЕ
            if (pcConfirmation.IsCallback)
            {
                int curCsmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));
                
                //--СТАВИМ РАБОЧИЙ ПЕРИОД
                QueryesSql.SetSmetaActive(curCsmeta, 1);
                //----СОХРАНЯЕМ В КОНФИГУРАЦИЮ
                SaveConfigForActiveSmeta(((SqlConnectionStringBuilder)Session["valideCSCD"]));                

                //--ОБНОВЛЯЕМ ТАБЛИЦУ
                DialogText.Text = "БД готова к работе. " + "Необходимо снова пройти авторизацию.";
                pcConfirmation.ShowOnPageLoad = false;
                pcNotification.ShowOnPageLoad = true;                

                gridSmeta.DataBind();
            }

            Configuration config =
              WebConfigurationManager.OpenWebConfiguration(Request.ApplicationPath);
            //--ОТОБРАЖЕНИЕ АКТИВНОЙ И РАБОЧЕЙ СТРОКИ СОЕДИНЕНИЯ
            Label_EnabledConStr.Text = MaskPassword(config.ConnectionStrings.ConnectionStrings["ArmActiveEntities"].ConnectionString);
            Label_WorkedConStr.Text = MaskPassword(config.ConnectionStrings.ConnectionStrings["ArmWorkedEntities"].ConnectionString);
        }

        /// <summary>
        /// Сохраняем в конфигурационный файл строку подключения для ATBIS
        /// </summary>
        /// <param name="builder"></param>
        private void SaveConfigForActiveSmeta(SqlConnectionStringBuilder builder)
        {
            //--ПОЛУЧАЕМ ИЗ КОНСТАНТЫ СТРОКУ ПОДКЛЮЧЕНИЯ
            string connectionSQL = String.Format(Resources.ResourcePath.CONNECT_SQL_ACTIVE, builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password);
            string connectionEntity = String.Format(Resources.ResourcePath.CONNECT_ENTITY_ACTIVE, builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password);

            //--СОХРАНЯЕМ В ACTIVE
            Configuration config =
                OpenWebConfigToSave();

            UpdateConnectionString(config, "SmetaActiveConnectionString", connectionSQL); 
            UpdateConnectionString(config, "ArmActiveEntities", connectionEntity); 

            config.Save();

            config =
                OpenWebConfigToSave();
            //--ОТОБРАЖЕНИЕ АКТИВНОЙ СТРОКИ СОЕДИНЕНИЯ
            Label_EnabledConStr.Text = MaskPassword(config.ConnectionStrings.ConnectionStrings["ArmActiveEntities"].ConnectionString);
        }   

        /// <summary>
        /// Сохраняем в конфигурационный файл строку подключения для ATBIS_WORK
        /// </summary>
        /// <param name="builder"></param>
        private void SaveConfigForWorkSmeta(SqlConnectionStringBuilder builder) 
        {
            //--ПОЛУЧАЕМ ИЗ КОНСТАНТЫ СТРОКУ ПОДКЛЮЧЕНИЯ
            string connectionSQL = String.Format(Resources.ResourcePath.CONNECT_SQL_WORK, builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password);
            string connectionEntity = String.Format(Resources.ResourcePath.CONNECT_ENTITY_WORK, builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password);

            //--СОХРАНЯЕМ В WORKED
            Configuration config =
                OpenWebConfigToSave();

            UpdateConnectionString(config, "SmetaWorkedConnectionString", connectionSQL); 
            UpdateConnectionString(config, "ArmWorkedEntities", connectionEntity); 

            config.Save();

            config =
                OpenWebConfigToSave();
            //--ОТОБРАЖЕНИЕ РАБОЧЕЙ СТРОКИ СОЕДИНЕНИЯ
            Label_WorkedConStr.Text = MaskPassword(config.ConnectionStrings.ConnectionStrings["ArmWorkedEntities"].ConnectionString);
        }            

        /// <summary>
        /// Назначить выбранный период в качестве активного
        /// </summary>       
        protected void Button_Enable_Click(object sender, EventArgs e)
        {
            int isActive = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "ENABLED"));
            
            //--ЕСЛИ РАБОТАЕМ С ТЕКУЩЕЙ
            if (isActive == 0)
            {                
                Session[SESSION_TOACTIVE] = 1;                
                //--АВТОРИЗАЦИЯ
                pcAuth.ShowOnPageLoad = true;
            }
            //--ЕСЛИ СНИМАЕМ ТЕКУЩИЙ ПЕРИОД
            else
            {
                int curCsmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));
                //--СНИМАЕМ РАБОЧИЙ ПЕРИОД
                QueryesSql.SetSmetaActive(curCsmeta, 0);
                //--ОБНОВЛЯЕМ ТАБЛИЦУ
                gridSmeta.DataBind();
            }            
        }

        /// <summary>
        /// Назначить выбранный период в качестве рабочего
        /// </summary>       
        protected void Button_Worked_Click(object sender, EventArgs e)
        {
            int isWorked = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "WORKED"));

            //--ЕСЛИ РАБОТАЕМ С ТЕКУЩЕЙ
            if (isWorked == 0)
            {
                //--ТИП ПОДКЛЮЧЕНИЯ 
                Session[SESSION_TOACTIVE] = 0;
                //--АВТОРИЗАЦИЯ
                pcAuth.ShowOnPageLoad = true;
            }
            //--ЕСЛИ СНИМАЕМ ТЕКУЩИЙ ПЕРИОД
            else
            {
                int curCsmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));
                //--СНИМАЕМ РАБОЧИЙ ПЕРИОД
                QueryesSql.SetSmetaWork(curCsmeta, 0);
                //--ОБНОВЛЯЕМ ТАБЛИЦУ
                gridSmeta.DataBind();
            }
        }

        /// <summary>
        /// web.config opened anew for a save, not taken from the configurations that WebConfigurationManager keeps: under Mono
        /// a save leaves out each section that was read and not changed, and the kept configurations hold the sections that
        /// the pages and the runtime have read (that of Request.ApplicationPath nearly all of them).
        /// </summary>
        private Configuration OpenWebConfigToSave()
        {
            var map = new WebConfigurationFileMap();
            map.VirtualDirectories.Add("/", new VirtualDirectoryMapping(Request.PhysicalApplicationPath, true));
            return WebConfigurationManager.OpenMappedWebConfiguration(map, "/");
        }

        /// <summary>
        /// Добавляемм строку в конфигурационный файл конфигурации
        /// </summary>
        /// <param name="configuration">Конфигурация</param>
        /// <param name="param">Параметр нужной строки подключения</param>
        /// <param name="connectionString">Строка подключения</param>
        private void UpdateConnectionString(Configuration configuration, string param, string connectionString)
        {
            configuration.ConnectionStrings.ConnectionStrings[param].ConnectionString = connectionString;
        }

        internal static string MaskPassword(string connectionString)
        {
            if (connectionString == null) return null;
            return Regex.Replace(connectionString, @"\b(password|pwd)\s*=\s*[^;""]*", "$1=*****", RegexOptions.IgnoreCase);
        }


        // Исправление к разделу http://www.devexpress.com/Support/Center/Question/Details/Q458036#77778
        protected void gridSmeta_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            ASPxButton edit = (ASPxButton)gridSmeta.FindEditFormTemplateControl("btnSetConnection");
            edit.Enabled = gridSmeta.IsNewRowEditing;

            if (!gridSmeta.IsNewRowEditing)
            {
                if (e.Column.FieldName == "N_SMETA" || e.Column.FieldName == "NOTES")
                {
                    e.Editor.ReadOnly = true;
                    e.Editor.ClientEnabled = true;
                }
                else
                {
                    e.Editor.ReadOnly = false;
                    e.Editor.ClientEnabled = false;
                }
            }

            if (!gridSmeta.IsEditing || e.Column.FieldName != "FILENAME") return;
            if (e.KeyValue == DBNull.Value || e.KeyValue == null) return;
            object filename = gridSmeta.GetRowValuesByKeyValue(e.KeyValue, "FILENAME");
            if (filename == DBNull.Value) return;
            var fName = (string)filename;

            if (e.Editor is ASPxComboBox)
            {
                var editor = e.Editor as ASPxComboBox;
                if (editor != null)
                {
                    // заполняем список файлов БД
                    string[] files = Directory.GetFiles(HttpRuntime.AppDomainAppPath + "\\App_Data\\SmetaDatabases", "*.mdf");

                    foreach (string file in files)
                    {
                        editor.Items.Add(file);
                    }
                }
            }
        }

        protected void gridSmeta_CellEditorInitialize_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            e.NewValues["ENABLED"] = 0;
            e.NewValues["WORKED"] = 0;
            e.NewValues["SERVERNAME"] = Session[SESSION_HOSTNAME];
            e.NewValues["DBNAME"] = Session[SESSION_DBNAME];
        }

        protected void gridSmeta_CellEditorInitialize_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            //--ЕСЛИ ИЗМЕНИЛИСЬ ПОЛЯ ОТВЕТСТВЕННЫЕ ЗА МЕСЯЦ И ГОД
            if (!object.Equals(e.OldValues["C_MONTH_BEG"], e.NewValues["C_MONTH_BEG"]) ||
                !object.Equals(e.OldValues["C_MONTH_END"], e.NewValues["C_MONTH_END"]) ||
                !object.Equals(e.OldValues["C_YEAR_BEG"], e.NewValues["C_YEAR_BEG"]) ||
                !object.Equals(e.OldValues["C_YEAR_END"], e.NewValues["C_YEAR_END"])
                )
            {
                //--БЕРЕМ КЛЮЧ
                int curCsmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));

                using (var smetaEntity = new SmetaDBEntities())
                {                    
                    //--БЕРЕМ ПОВТОРНО ЗАПИСЬ
                    var smetaForValide = smetaEntity.D_SMETA.Where(c => c.C_SMETA == curCsmeta).First();
                    //--ЕСЛИ ЭТО АКТИВНАЯ ИЛИ РАБОЧАЯ ЗАПИСЬ
                    if (smetaForValide.ENABLED == 1 || smetaForValide.WORKED == 1)
                    {
                        //--ВЫВОДИМ СООБЩЕНИЕ ОБ ОШИБКЕ
                        Label_Error.Text = "Обновление рабочей сметы '" + e.NewValues["N_SMETA"] + "' привели к изменению состояния рабочей сметы: неактивная и нерабочая";
                        ScriptManager1.DataBind();
                    }                                            
                }                
                //--СНИМАЕМ СТАТУС РАБОЧАЯ И АКТИВНАЯ
                e.NewValues["ENABLED"] = 0;
                e.NewValues["WORKED"] = 0;
            }
        }

        // ---------------------------------
        // |      PANEL CONNECTION         |
        // ---------------------------------

        /// <summary>
        /// ВЫБРАТЬ БД
        /// </summary>                
        protected void ASPxButton3_Click(object sender, EventArgs e)
        {                 
            //--БЕРЕМ ВЫБРАННОЕ ЗНАЧЕНИЕ
            string selectedItem = cbDatabases.Text;
            
            //--ЕСЛИ ДОБАВЛЯЕМ НОВУЮ
            if (selectedItem != string.Empty)
            {
                //--СОХРАНЯЕМ В СЕССИЮ
                Session[SESSION_DBNAME] = selectedItem;

                //--ЗАКРЫВАЕМ
                pcConnectionManager.ShowOnPageLoad = false;
            }
            else 
            {
                //--ОБНУЛЯЕМ СЕССИО ДЛЯ ИМЕНИ БАЗЫ ДАННЫХ
                Session[SESSION_DBNAME] = null;

                DialogText.Text = "Выберите БД.";
                pcNotification.ShowOnPageLoad = true;
            }
            
        }

        /// <summary>
        /// ЗАДАТЬ ИМЯ СЕРВЕРА
        /// </summary>                
        protected void ASPxButton1_Click(object sender, EventArgs e)
        {            
            //--БЕРЕМ ВЫБРАННОЕ ЗНАЧЕНИЕ
            string selectedItem = cbServerList.Text;

            //--ЕСЛИ ДОБАВЛЯЕМ НОВУЮ
            if (selectedItem != string.Empty)
            {
                //--СОХРАНЯЕМ В СЕССИЮ
                Session[SESSION_HOSTNAME] = selectedItem;

                //--ПЕРЕОПРЕДЕЛЯЕМ АКТИВНОЕ ПРЕДСТАВЛЕНИЕ
                MultiView1.SetActiveView(View2);
            }
            else
            {
                //--ОБНУЛЯЕМ СЕССИО ДЛЯ ИМЕНИ БАЗЫ ДАННЫХ
                Session[SESSION_HOSTNAME] = null;

                DialogText.Text = "Укажите имя сервера.";
                pcNotification.ShowOnPageLoad = true;
            }
        }

        /// <summary>
        /// КНОПКА "ДАЛЕЕ"
        /// </summary>                
        protected void ASPxButton2_Click(object sender, EventArgs e)
        {
            //--ВАЛИДИРОВАТЬ ДАННЫЕ ЛОГИНА
            RequiredFieldValidator1.Validate();
            {    
                SqlConnectionStringBuilder csAccount = new SqlConnectionStringBuilder()
                {
                    DataSource = Convert.ToString(Session[SESSION_HOSTNAME]),
                    PersistSecurityInfo = true
                };
                //--БЕРЕМ ПРИЗНАК ТИПА БД
                if ((rblAuthType.SelectedIndex == 0 ? 0 : 1) == 0)
                {
                    //--АУТЕНКТИФИКАЦИЯ ВИНДОВС
                    csAccount.IntegratedSecurity = true;
                }
                else
                {
                    //--АУТЕНТИФИКАЦИЯ SQL    
                    csAccount.IntegratedSecurity = false;
                    csAccount.UserID = tbLogin.Text;
                    csAccount.Password = tbPassword.Text;
                }
                //--ПОДКЛЮЧАЕМСЯ К СЕРВЕРУ И ПОЛУЧАЕМ СПИСОК БД
                string valideConnectionString = csAccount.ConnectionString;

                //--ЕСЛИ НЕКОРРЕКТНАЯ СТРОКА СОЕДИНЕНИЯ
                if (!AccessExist(valideConnectionString))
                {
                    DialogText.Text = "Не удалось соединиться с сервером БД.";
                    pcNotification.ShowOnPageLoad = true;

                    //--СБРАСЫВАЕМ ДАННЫЕ СОЕДИНЕНИЯ С СЕРВЕРОМ
                    Session["valideCSCD"] = null;
                }
                else
                {
                    //--СОХРАНЯЕМ СТРОКУ ПОДКЛЮЧЕНИЯ
                    Session["valideCSCD"] = valideConnectionString;

                    //--ЗАПОЛНЯЕМ СПИСОК БД
                    UpdateValideDbList();

                    //--ПЕРЕОПРЕДЕЛЯЕМ АКТИВНОЕ ПРЕДСТАВЛЕНИЕ
                    MultiView1.SetActiveView(View3);
                }
            }            
        }

        /// <summary>
        /// ОБНОВИТЬ СПИСОК СЕРВЕРОВ
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            GetServerList();
        }       
       
        /// <summary>
        /// Получить список серверов
        /// </summary>
        private void GetServerList()
        {
            //--ИЗ ДОСТУПНЫХ СЕРВЕРОВ
            DataTable dt = SmoApplication.EnumAvailableSqlServers(false);
            //--ЕСЛИ ЕСТЬ ХОТЬ 1 ЗАПИСЬ
            if (dt.Rows.Count > 0)
            {
                DataView dv = dt.DefaultView;
                dv.Sort = "Name";
                dt = dv.ToTable();
                //--ОЧИЩАЕМ СПИСОК
                cbServerList.Items.Clear();
                //--НАПОЛНЯЕМ СПИСОК ДАННЫМИ
                foreach (DataRow row in dt.Rows)
                {
                    cbServerList.Items.Add(Convert.ToString(row["Name"]));
                }
                //--ИНДЕКС = 0
                cbServerList.SelectedIndex = 0;             
            }
        }

        /// <summary>
        /// Существует ли БД и соединение с сервером
        /// </summary>
        /// <param name="connectionString">Строка соединения</param>
        /// <returns></returns>
        public bool AccessExist(string connectionString)
        {
            bool retValue = false;
            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    retValue = connection.State == ConnectionState.Open;
                }
            }
            catch { }

            return retValue;
        }

        /// <summary>
        /// Обновить список ВАЛИДНЫХ БД
        /// </summary>
        private void UpdateValideDbList()
        {
            //--ОБНУЛЯЕМ СПИСОК
            cbDatabases.Items.Clear();
            //--ЗАПОЛНЯЕМ СПИСОК
            cbDatabases.Items.AddRange(QueryesSql.FindArmDatabase(Convert.ToString(Session["valideCSCD"]), true));
            //--ЕСЛИ СПИСОК НЕ ПУСТ
            if (cbDatabases.Items.Count != 0)
            {
                //--УСТАНАВЛИВАЕМ ИНДЕКС
                cbDatabases.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ТИП АУТЕНТИФИКА ПАНЕЛИ ПОДКЛЮЧЕНИЙ
        /// </summary>        
        protected void rblAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel3.Visible = !(Convert.ToInt32(((ListEditItem)rblAuthType.SelectedItem).Value) == 0);
        }

        protected void btnSetConnectionOnClick(object sender, EventArgs e)
        {
            //--ПЕРЕОПРЕДЕЛЯЕМ АКТИВНОЕ ПРЕДСТАВЛЕНИЕ
            MultiView1.SetActiveView(View1);
            //--ОТКРЫВАЕМ ПАНЕЛЬ
            pcConnectionManager.ShowOnPageLoad = true;                       
        }

        protected void gridSmeta_RowInserted(object sender, DevExpress.Web.Data.ASPxDataInsertedEventArgs e)
        {
            Session[SESSION_HOSTNAME] = null;
            Session[SESSION_DBNAME] = null;
        }

        // ---------------------------------
        // |   PANEL AUTHENTIFICATION      |
        // ---------------------------------

        /// <summary>
        /// ТИП АУТЕНТИФИКА ПАНЕЛИ ПОДКЛЮЧЕНИЙ
        /// </summary>        
        protected void rblAuthType0_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel4.Visible = !(Convert.ToInt32(((ListEditItem)rblAuthType0.SelectedItem).Value) == 0);
        }

        /// <summary>
        /// ПОДТВЕРЖДЕНИЕ
        /// </summary>                
        protected void ASPxButton4_Click(object sender, EventArgs e)
        {
            //--ВАЛИДИРОВАТЬ ДАННЫЕ ЛОГИНА
            RequiredFieldValidator2.Validate();
            {
                //--СОХРАНЯЕМ ДАННЫЕ ВЫБРАННОЙ ОРГАНИЗАЦИИ
                SqlConnectionStringBuilder csbValide = new SqlConnectionStringBuilder()
                {
                    DataSource = Convert.ToString(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "SERVERNAME")),
                    InitialCatalog = Convert.ToString(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "DBNAME")),
                    IntegratedSecurity = (rblAuthType0.SelectedIndex == 0 ? 0 : 1) == 0,
                    UserID = tbLogin0.Text,
                    Password = tbPassword0.Text,
                    PersistSecurityInfo = true
                };
                //--ОЧИЩАЕМ ПОЛЯ ЛОГИНА И ПАРОЛЯ
                tbLogin0.Text = string.Empty;
                tbPassword0.Text = string.Empty;
                //--ЕСЛИ НЕТ ДОСТУПА К СЕРВЕРУ
                if (!AccessExist(csbValide.ConnectionString))
                {
                    DialogText.Text = "Не удалось соединиться с сервером БД.";
                    pcNotification.ShowOnPageLoad = true;

                    //--СБРАСЫВАЕМ ДАННЫЕ СОЕДИНЕНИЯ С СЕРВЕРОМ
                    Session["valideCSCD"] = null;
                }
                else
                {
                    //--СОХРАНЯЕМ ВАЛИДНУЮ СТРОКУ СОЕДИНЕНИЯ
                    Session["valideCSCD"] = csbValide;

                    //--ПОЛУЧАЕМ КЛЮЧ
                    int csmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));

                    //--ЕСЛИ ТИП ПЕРИОДА - РАБОЧИЙ
                    if (Convert.ToInt32(Session[SESSION_TOACTIVE]) == 1)
                    {
                        //--ТЕСТОВЫЙ ПЕРИОД
                        if (QueryesSql.SmetaMonthExists(csbValide.ConnectionString))
                        {
                            //--ЗАКРЫВАЕМ АВТОРИЗАЦИЮ
                            pcAuth.ShowOnPageLoad = false;
                            //--СПРАШИВАЕМ ПОДТВЕРЖДЕНИЕ НА УДАЛЕНИЕ
                            pcConfirmation.ShowOnPageLoad = true;
                            return;
                        }
                        else
                        {
                            //--ВЫПОЛНЯЕМ ДЕСТВИЯ ДЛЯ АКТИВНОЙ БД
                            try
                            {
                                //--ВСТАВКА ЗАПИСЕЙ В ТАБЛИЦУ M_MONTH                        
                                int cmonthbeg = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_MONTH_BEG"));
                                int cmonthend = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_MONTH_END"));
                                int cyearbeg = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_YEAR_BEG"));
                                int cyearend = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_YEAR_END"));

                                DataTable dt = QueryesSql.SelectMonthList(cmonthbeg, cmonthend, cyearbeg, cyearend);
                                //--ВСТАВЛЯЕМ ЗАПИСИ В ТАБЛИЦУ M_MONTH
                                foreach (DataRow row in dt.Rows)
                                {
                                    QueryesSql.InsertMonth(csbValide, (Int32)row[0], (string)row[1], (Int32)row[2], (Int32)row[3]);
                                }

                                //--ВСТАВКА ЗАПИСИ В ТАБЛИЦУ M_GEN_CONTRACT                             
                                int cmonthindbeg, cmonthindend;
                                QueryesSql.SelectRangeMonthIndex(csbValide, out cmonthindbeg, out cmonthindend);
                                //--ВСТАВЛЯЕМ ОДНУ ЗАПИСЬ В ТАБЛИЦУ M_GEN_CONTRACT
                                QueryesSql.InsertGenContract(csbValide, cmonthindbeg, cmonthindend);

                                //--ВСТАВИТЬ ДОГОВОР
                                QueryesSql.InsertContract(csbValide);

                                //--СТАВИМ РАБОЧИЙ ПЕРИОД
                                QueryesSql.SetSmetaActive(csmeta, 1);

                                //--СОХРАНЯЕМ В КОНФИГУРАЦИЮ
                                SaveConfigForActiveSmeta(csbValide);
                            }
                            catch (Exception exc)
                            {
                                //--ВЫВОДИМ СООБЩЕНИЕ
                                DialogText.Text = exc.Message;
                                pcNotification.ShowOnPageLoad = true;
                                return;
                            }

                        }

                    }
                    //--ЕСЛИ ТИП ПЕРИОДА - ТЕСТОВЫЙ
                    else
                    {
                        //--СТАВИМ РАБОЧИЙ ПЕРИОД
                        QueryesSql.SetSmetaWork(csmeta, 1);
                        //--СОХРАНЯЕМ В КОНФИГУРАЦИЮ
                        SaveConfigForWorkSmeta(csbValide);
                    }

                    //--ОБНОВЛЯЕМ ДАННЫЕ В ТАБЛИЦЕ
                    gridSmeta.DataBind();
                    //--ВЫВОДИМ СООБЩЕНИЕ: БД ГОТОВА
                    DialogText.Text = "БД готова к работе. " + "Необходимо снова пройти авторизацию.";
                    pcNotification.ShowOnPageLoad = true;  
                    //--ЗАКРЫВАЕМ ПАНЕЛЬ
                    pcAuth.ShowOnPageLoad = false;                    
                }
            }
        }

        /// <summary>
        /// ВАЛИДИРОВКА ЗАПИСИ
        /// </summary>
        protected void gridSmeta_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            //--ДЛЯ ВСЕХ ПОЛЕЙ
            string[] requiredColumnsArray = {"N_SMETA", "C_MONTH_BEG", "C_YEAR_BEG", "C_MONTH_END", "C_YEAR_END"};

            foreach (GridViewColumn column in gridSmeta.Columns)
            {
                GridViewDataColumn dataColumn = column as GridViewDataColumn;
                if (dataColumn == null) continue;

                if (e.NewValues[dataColumn.FieldName] == null && requiredColumnsArray.Contains(dataColumn.FieldName))
                {
                    e.Errors[dataColumn] = "Поле обязательно для заполнения.";
                }
            }

            if (string.IsNullOrEmpty(e.RowError) && e.Errors.Count > 0)
            {
                e.RowError += "Пожалуйста исправьте ошибки.";
            }

            int yearStart = 0, yearEnd = 0;
            int.TryParse(e.NewValues["C_YEAR_BEG"] == null ? string.Empty : e.NewValues["C_YEAR_BEG"].ToString(), out yearStart);
            int.TryParse(e.NewValues["C_YEAR_END"] == null ? string.Empty : e.NewValues["C_YEAR_END"].ToString(), out yearEnd);
            if (yearEnd <= yearStart)
            {
                AddError(e.Errors, gridSmeta.Columns["C_YEAR_BEG"], "Год начала должен быть меньше года завершения.");
            }
        }

        private static void AddError(Dictionary<GridViewColumn, string> errors, GridViewColumn column, string errorText)
        {
            if (errors.ContainsKey(column)) return;
            errors[column] = errorText;
        }

        /// <summary>
        /// ИЗМЕНЕНИЕ ВИДИМОСТИ КНОПОК УПРАВЕЛЕНИЯ СМЕТОЙ
        /// </summary>
        protected void gridSmeta_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            //--БЕРЕМ ЗНАЧЕНИЯ
            int isEnabled = Convert.ToInt32(e.GetValue("ENABLED"));
            int isWorked = Convert.ToInt32(e.GetValue("WORKED"));
            //--УСТАНАВЛИВАЕМ КНОПКАМ ДОСТУП
            var btnActive = (ASPxButton)gridSmeta.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)gridSmeta.Columns["BTN_ACTIVE"], "Button_Enable");
            var btnWorked = (ASPxButton)gridSmeta.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)gridSmeta.Columns["BTN_WORKED"], "Button_Worked");

            if (btnActive != null) btnActive.Enabled = isEnabled == 1 ? false : true;
            if (btnWorked != null) btnWorked.Enabled = isWorked == 1 ? false : true;
        }

        /// <summary>
        /// ПОДТВЕРДИТЬ УДАЛЕНИЕ БД
        /// </summary>        
        protected void btnConfirmAccept_Click(object sender, EventArgs e)
        {
            int curCsmeta = Convert.ToInt32(gridSmeta.GetRowValues(gridSmeta.FocusedRowIndex, "C_SMETA"));
            
            //--СТАВИМ РАБОЧИЙ ПЕРИОД
            QueryesSql.SetSmetaActive(curCsmeta, 1);

            //----СОХРАНЯЕМ В КОНФИГУРАЦИЮ
            SaveConfigForActiveSmeta((SqlConnectionStringBuilder)Session["valideCSCD"]);

            //--ОБНОВЛЯЕМ ТАБЛИЦУ
            DialogText.Text = "БД готова к работе. " + "Необходимо снова пройти авторизацию.";
            pcConfirmation.ShowOnPageLoad = false;
            pcNotification.ShowOnPageLoad = true;

            gridSmeta.DataBind();
        }

        /// <summary>
        /// ОТМЕНИТЬ УДАЛЕНИЕ БД
        /// </summary>
        protected void btnConfirmCancel_Click(object sender, EventArgs e)
        {
            pcConfirmation.ShowOnPageLoad = false;
        }
    }
}
