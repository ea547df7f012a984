/*
 * Shows a detail table for an acceptance act under one of the current user's contracts, and
 * exports that table to an Excel workbook. On first load the page puts the user's contracts in
 * session, selects the first one and sets the grid grouping. The grid colours each data row by its
 * VALUE_PERCENT band. Export reads the same rows from DSActDetail and fills a copy of a workbook
 * template, writing a grouped header row each time the object, KZP or element changes. It then
 * saves the file, records it in the report history and streams it to the browser as an attachment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridLookup;
using ArmSADIS.Classes;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.DataModels;
using System.Data;
using ArmSADIS.ModuleOper.Reports;
using System.Drawing;

namespace ArmSADIS.ModuleKurator.Reports
{
  public partial class ActPriemkiDetail : System.Web.UI.Page
  {
    /// <summary>
    /// Used three ways: as the template file name (500.xlsx), as the prefix of each exported file
    /// name, and as the report id in the history entry.
    /// </summary>
    private int reportId = 500; //Константа идентификатора отчета

    #region Запуск страницы
    /// <summary>
    /// Setup runs only on the first request, because the contract list, selection and grouping are
    /// kept across postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        GeneratorDbControls.UpdateConnectionStrings(Request);
        DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterBaseScript(this.Page);

        // A missing session value converts to 0, since Convert.ToInt32 returns 0 for null.
        int userId = Convert.ToInt32(Session["CurrentUserIndex"]);

        //Загрузка договоров для фильтрации
        if (!LoadContracts(userId))
          Response.Redirect("~/ModuleKurator/Journal/ContractsUnknown.aspx"); // Исходя из спецификации - нету доступных договоров
        InitContract();
        Check_Controls();

        // The order of these calls sets the nesting: object type is outermost, then KZP, then
        // element.
        gridView.GroupBy(gridView.Columns["N_TYPE_OBJECT"]);
        gridView.GroupBy(gridView.Columns["KZP"]);
        gridView.GroupBy(gridView.Columns["N_ELEMENT"]);
        
      }
      if (IsCallback)
      {
      }
    }
    #endregion Запуск страницы
    #region Договора
    /// <summary>
    /// Stores the list in session even when it is null or empty, and returns true only if it holds
    /// at least one contract.
    /// </summary>
    private bool LoadContracts(int userId)
    {
      List<ContractItem> contracts = null;
      ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContracts(userId, out contracts), ExceptionAction.eaErrorPage);

      Session["Contracts"] = contracts;

      return (contracts != null && contracts.Count > 0);
    }

    /// <summary>
    /// Reads back the list that LoadContracts put in session; returns null if the session holds
    /// nothing of that type.
    /// </summary>
    public List<ContractItem> GetContracts()
    {
      return Session["Contracts"] as List<ContractItem>;
    }
    /// <summary> Инициализация договоров </summary> 
    private void InitContract()
    {
      // Selecting index 0 after binding makes the first contract the default, so the grid and
      // export start enabled.
      ComboBox_Contracts.DataBind();
      if (ComboBox_Contracts.Items.Count > 0) //Выбирает первый ГК
      {
        ComboBox_Contracts.SelectedIndex = 0;
      }
    }

    private void Check_Controls()
    {
      // SelectedIndex is -1 only when the bound list is empty, which disables the grid and the
      // export button together.
      bool Enable = (ComboBox_Contracts.SelectedIndex != -1);
      this.gridView.Enabled = Enable;
      this.Button_ExportToXLS.Enabled = Enable;
    }

    protected void ComboBox_Acts_SelectedIndexChanged(object sender, EventArgs e)
    {
      gridView.ExpandAll();
    }


    /// <summary>
    /// Group and group-footer rows are skipped, as are rows where VALUE_PERCENT is DBNull or 0.
    /// Convert.ToInt32 rounds first, so 24.6 becomes 25 and gets Gold, while 30 also gets Gold and
    /// 80 gets GreenYellow. Negative values match no band and keep the default colour.
    /// </summary>
    protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
      if (e.RowType != DevExpress.Web.ASPxGridView.GridViewRowType.Group && e.RowType != DevExpress.Web.ASPxGridView.GridViewRowType.GroupFooter 
        && e.GetValue("VALUE_PERCENT") != System.DBNull.Value && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) != 0)
      {
        if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) > 0 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 25) 
          e.Row.BackColor = System.Drawing.Color.DarkOrange;
        if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 25 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 50) 
          e.Row.BackColor = System.Drawing.Color.Gold;
        if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 50 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 75) 
          e.Row.BackColor = System.Drawing.Color.Yellow;
        if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 75) 
          e.Row.BackColor = System.Drawing.Color.GreenYellow;
      }
    }
    #endregion Событие фильтров
    /// <summary> Событие кнопки экспорт в Excel </summary>
    protected void Button_ExportToXLS_Click(object sender, EventArgs e)
    {
      // The cast assumes the data source returns a DataView. With no rows the method returns and
      // no file is produced.
      DataView dv = (DataView)DSActDetail.Select(DataSourceSelectArguments.Empty);

      if (dv.Count == 0)
        return;
      
      MSO.Excel.Excel document = null;

      try
      {
        string fileNamePrv = string.Empty;  //Имя шаблона
        string fileName = string.Empty;
        string fileExtens = string.Empty;
        string fileDirectory = string.Empty; //Полный путь к рабочему шаблону
        string fileDirectorySub = string.Empty; // направление поддиректорий файла
        
        // Physical folder for the generated files; it is created on first use so the copy below
        // has a target.
        fileDirectory = Server.MapPath("~") + "\\ModuleKurator\\Reports\\Kurator";
        // Virtual form of the same folder, used for the path saved in the report history.
        fileDirectorySub = "~\\ModuleKurator\\Reports\\Kurator";
        
        // Делаем проверку на наличие папки и сам создаем ее при необходимости
        if (! System.IO.Directory.Exists(fileDirectory))
          System.IO.Directory.CreateDirectory(fileDirectory);
        
        // The name is 500 followed by the local time as 14 digits and .xlsx, giving each export
        // its own copy of the template.
        fileName = reportId + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
        fileDirectory = fileDirectory + "\\" + fileName;

        System.IO.File.Copy(Server.MapPath("~") + "\\ModuleKurator\\Reports\\" + reportId + ".xlsx", fileDirectory);

        if (fileDirectory == string.Empty) return;

        document = new MSO.Excel.Excel();
        document.OpenDocument(fileDirectory);

        string payer = string.Empty;

        payer = string.Empty;

        string supplier = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("ContractorName"));
        string projName = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("GenContractName"));

        string monthNum = string.Empty;
        string text = string.Empty;

        // Month and year come from the columns of the selected act item.
        int month = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("C_MONTH"));
        int year = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("YEAR"));

        DataTable table;
        ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(month, -1, out table, ConnectionMode.Work), ExceptionAction.eaErrorPage);

        DateTime DT_CONSTRACTOR = DateTime.Now;
        DateTime DT_KURATOR = DateTime.Now;
        // If Get_Months returns no row, both dates keep the current time. The month number used is
        // MONTH_NUM from the first row.
        if (table.Rows.Count > 0)
        {
          // The contractor date is the 21st of the previous month, and the curator date is the
          // 20th of this month. For January the previous month is taken as December of the year
          // before.
          if (Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) != 1)
          {
            // The string is built as day.month.year, so DateTime.Parse depends on the current
            // culture reading that order. For MONTH_NUM 3 the two dates are 21.2.year and
            // 20.3.year.
            DT_CONSTRACTOR = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) - 1, year));
            DT_KURATOR = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, Convert.ToInt32(table.Rows[0]["MONTH_NUM"]), year));
          }
          if (Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) == 1)
          {
            DT_CONSTRACTOR = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, 12, year - 1));
            DT_KURATOR = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, 1, year));
          }
        }
        

        // Header cells of the template: payer (left empty), contractor and contract name, then the
        // act month, the export date and the two period dates in row 15.
        document.SetValueStr("C6", payer, false);
        document.SetValueStr("C7", supplier, false);
        document.SetValueStr("A8", projName, false);
        document.SetValueStr("J9", "", false);
        document.SetValueStr("J10", "", false);
        
        document.SetValueStr("A13", "АКТ", false);
        document.SetValueStr("G15", month.ToString(), false);
        document.SetValueStr("H15", System.DateTime.Now.ToShortDateString(), false);
        document.SetValueStr("I15", DT_CONSTRACTOR.ToShortDateString(), false);
        document.SetValueStr("J15", DT_KURATOR.ToShortDateString(), false);


        using (ArmActiveEntities context = new ArmActiveEntities())
        {
          // Only the first TABLES_SETTINGS row is read; its PRICE_LEVEL goes into the heading of
          // the unit-cost column E.
          var item = context.TABLES_SETTINGS.Select(c => c).FirstOrDefault();
          document.SetValueStr("E17", "Сметная стоимость на ед.изм. работы в ценах " + item.PRICE_LEVEL + ", руб.", false);
        }

        // Data starts at row 20, below the template header. Each header row and each data row
        // advances this counter by one.
        int ROW_IDX = 20;

        bool IS_BOLD = false;


        string N_OBJECT = string.Empty;
        string KZP = string.Empty;
        string N_ELEMENT = string.Empty;

        // A header row is written whenever object, KZP or element changes from the previous row.
        // This only groups correctly if the rows come back sorted in that order. A new object
        // resets the KZP key and a new KZP the element key, so each gets its own headers.
        foreach (DataRow dr in dv.Table.Rows)
        {
          // Trace with rows (O1,K1,E1), (O1,K1,E2), (O1,K2,E2). The output is headers O1, K1, E1,
          // then data; then header E2 and data; then headers K2 and E2 again, because a new KZP
          // clears the element key, then data.
          if (N_OBJECT != dr["N_TYPE_OBJECT"].ToString())
          {
            N_OBJECT = dr["N_TYPE_OBJECT"].ToString();
            // Clearing KZP makes a KZP header appear under the new object even if its text matches
            // the last KZP of the previous object.
            KZP = null;
            document.SetValueStr("A" + ROW_IDX, dr["N_TYPE_OBJECT"].ToString(), true);
            // Each header merges from its own column to J (A, B or C), so the three levels show as
            // left indents.
            document.SetMerge("A" + ROW_IDX + ":J" + ROW_IDX, true);
            document.SetRGBColor("A" + ROW_IDX + ":J" + ROW_IDX, Color.LightGray);
            document.SetHorisontalAlignment("A" + ROW_IDX, MSO.Excel.Excel.Alignment.Left);
            ReportUtils.SetBorderInExcel(ROW_IDX, document, 1, 10, 1);
            ROW_IDX++;
          }
          if (KZP != dr["KZP"].ToString())
          {
            KZP = dr["KZP"].ToString();
            N_ELEMENT = null;
            document.SetValueStr("B" + ROW_IDX, dr["KZP"].ToString(), true);
            document.SetMerge("B" + ROW_IDX + ":J" + ROW_IDX, true);
            document.SetRGBColor("B" + ROW_IDX + ":J" + ROW_IDX, Color.LightGray);
            document.SetHorisontalAlignment("B" + ROW_IDX, MSO.Excel.Excel.Alignment.Left);
            ReportUtils.SetBorderInExcel(ROW_IDX, document, 1, 10, 1);
            ROW_IDX++;
          }
          if (N_ELEMENT != dr["N_ELEMENT"].ToString())
          {
            N_ELEMENT = dr["N_ELEMENT"].ToString();
            document.SetValueStr("C" + ROW_IDX, dr["N_ELEMENT"].ToString(), true);
            document.SetMerge("C" + ROW_IDX + ":J" + ROW_IDX, true);
            document.SetRGBColor("C" + ROW_IDX + ":J" + ROW_IDX, Color.LightGray);
            document.SetHorisontalAlignment("C" + ROW_IDX, MSO.Excel.Excel.Alignment.Left);
            ReportUtils.SetBorderInExcel(ROW_IDX, document, 1, 10, 1);
            ROW_IDX++;
          }

          // Columns A to D are written as text and E to J as numbers.
          document.SetValueStr("A" + ROW_IDX, dr["NUM_PP"].ToString(), IS_BOLD);
          document.SetValueStr("B" + ROW_IDX, dr["CODE"].ToString(), IS_BOLD);
          document.SetValueStr("C" + ROW_IDX, dr["N_WORK"].ToString(), IS_BOLD);
          document.SetValueStr("D" + ROW_IDX, dr["N_UNIT"].ToString(), IS_BOLD);
          if (!string.IsNullOrEmpty(dr["COST_WORK_NOW"].ToString()))
            document.SetValueDouble("E" + ROW_IDX, Convert.ToDouble(dr["COST_WORK_NOW"]), IS_BOLD);
          if (!string.IsNullOrEmpty(dr["VALUE_WORK_SMETA"].ToString()))
            document.SetValueDouble("F" + ROW_IDX, Convert.ToDouble(dr["VALUE_WORK_SMETA"]), IS_BOLD);
          if (!string.IsNullOrEmpty(dr["VALUE_WORK_FACT"].ToString()))
            document.SetValueDouble("G" + ROW_IDX, Convert.ToDouble(dr["VALUE_WORK_FACT"]), IS_BOLD);
          if (!string.IsNullOrEmpty(dr["VALUE_PERCENT"].ToString()))
            document.SetValueDouble("H" + ROW_IDX, Convert.ToDouble(dr["VALUE_PERCENT"]), IS_BOLD);
          //Суммы
          if (!string.IsNullOrEmpty(dr["SUM_WORK_SMETA"].ToString()))
            document.SetValueDouble("I" + ROW_IDX, Convert.ToDouble(dr["SUM_WORK_SMETA"]), IS_BOLD);
          if (!string.IsNullOrEmpty(dr["SUM_WORK_FACT"].ToString()))
            document.SetValueDouble("J" + ROW_IDX, Convert.ToDouble(dr["SUM_WORK_FACT"]), IS_BOLD);

          // The same bands as the grid, but tested on the unrounded double, so 24.6 stays
          // DarkOrange here. Zero and negative values get no fill.
          if (!string.IsNullOrEmpty(dr["VALUE_PERCENT"].ToString()))
            if (Convert.ToDouble(dr["VALUE_PERCENT"]) > 0 && Convert.ToDouble(dr["VALUE_PERCENT"]) < 25)
              document.SetRGBColor("A" + ROW_IDX + ":J" + ROW_IDX, Color.DarkOrange);
          if (!string.IsNullOrEmpty(dr["VALUE_PERCENT"].ToString()))
            if (Convert.ToDouble(dr["VALUE_PERCENT"]) >= 25 && Convert.ToDouble(dr["VALUE_PERCENT"]) < 50)
              document.SetRGBColor("A" + ROW_IDX + ":J" + ROW_IDX, Color.Gold);
          if (!string.IsNullOrEmpty(dr["VALUE_PERCENT"].ToString()))
            if (Convert.ToDouble(dr["VALUE_PERCENT"]) >= 50 && Convert.ToDouble(dr["VALUE_PERCENT"]) < 75)
              document.SetRGBColor("A" + ROW_IDX + ":J" + ROW_IDX, Color.Yellow);
          if (!string.IsNullOrEmpty(dr["VALUE_PERCENT"].ToString()))
            if (Convert.ToDouble(dr["VALUE_PERCENT"]) >= 75)
              document.SetRGBColor("A" + ROW_IDX + ":J" + ROW_IDX, Color.GreenYellow);


          ReportUtils.SetBorderInExcel(ROW_IDX, document, 1, 10, 1);

          ROW_IDX++;
        }

        // The workbook is saved and closed before streaming, because the response reads the file
        // from disk. Setting document to null keeps the catch block from closing it a second time.
        document.SaveDocument(fileDirectory, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
        document.CloseDocument();
        document.Dispose();
        document = null;


        // The history description is built from the current text of the act, object type and
        // overwork combo boxes.
        text = string.Format("Детализация акта приёмки - {0}; {1}; {2};",
          ComboBox_Acts.Text, ComboBox_TypeObject.Text, ComboBox_UseOverwork.Text);

        //Добавление отчета пользователя в историю
        QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), reportId,
            SessionManager.GetUserIndex(this.Page), fileDirectorySub + "\\" + fileName, text);


        // Content-Length comes from the saved file's size on disk.
        System.IO.FileInfo file = new System.IO.FileInfo(fileDirectory);
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
        Response.AddHeader("Content-Length", file.Length.ToString(System.Globalization.CultureInfo.InvariantCulture));
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        // Response.End aborts the thread by throwing. The catch below closes the workbook if it is
        // still open and rethrows the error.
        Response.End();
      }
      catch (Exception )
      {
        if (document != null)
        {
          document.CloseDocument();
          document.Dispose();
        }
        throw;
      }
      
    }

    private static DataTable tableResult = new DataTable();

    protected void ComboBox_Contracts_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Clearing the act text and rebinding lets the act list follow the newly selected contract.
      ComboBox_Acts.Text = string.Empty;

      ComboBox_Acts.DataBind();
    }



  }
}
