/*
 * Fills an Excel template with the consolidated cost-calculation report. It fetches the rows
 * through QueryesSql.Report_SvodCalc, opens the template, and writes the caption and price level.
 * It then writes one sheet row per data row, tinted by ROW_TYPE, and saves over the same file. The
 * caller gets an empty string on success, or else the query's error text or the exception message.
 */
namespace ArmSADIS.ModuleOper.Reports
{
    using System;
    using System.Linq;
    using ArmSADIS.Classes;
    using System.Data;

    /// <summary>
    /// Сводная калькуляция
    /// </summary>
    public class ReportSvodCalc
    {
        /// <summary>
        /// Формирование отчета Сводная калькуляция стоимости работ по текущему статусу объекта
        /// </summary>
        public static string CreateReport_SvodCalc(string strFileName, string navigateUrl, string userName, int generalContractId, string genContractName, string genContractorName, int useOverwork, int useSelectObject = 0)
        {
            // Declared outside the try so the catch can close and dispose a workbook that was left
            // half-built.
            MSO.Excel.Excel exl = null;
            try
            {
                string strRes = "";
                DataTable dtSvodCalc = new DataTable();
                strRes = QueryesSql.Report_SvodCalc(generalContractId, navigateUrl, userName, useOverwork, useSelectObject, out dtSvodCalc);
                // The workbook is opened only when the query returned no error text; otherwise
                // that text is returned and the file is left untouched.
                if (string.IsNullOrEmpty(strRes))
                {
                    exl = new MSO.Excel.Excel();
                    exl.OpenDocument(strFileName);
                    string strCaption = string.Empty;
                    if (useOverwork == 1) strCaption = "с учётом свехнормативных работ";
                    else strCaption = "без учёта свехнормативных работ";

                    // Zero selects the arbitrary-object caption; any other value builds the
                    // caption from the contract and contractor names.
                    if (useSelectObject == 0)
                    {
                        exl.SetValueStr("A3", "(по произвольному набору объектов, " + strCaption + ")", true);
                    }
                    else
                    {
                        exl.SetValueStr("A3", "по контракту (блоку) - " + genContractName + "; c генподрядчиком - " + genContractorName + "; " + strCaption, true);
                    }
                    using (ArmSADIS.DataModels.ArmActiveEntities arm = new DataModels.ArmActiveEntities())
                    {
                        DataModels.TABLES_SETTINGS settings = arm.TABLES_SETTINGS.FirstOrDefault();
                        exl.SetValueStr("D4", "В ценах - " + settings.PRICE_LEVEL, true);
                    }
                    // Data starts at sheet row 6, below the header cells A3 and D4.
                    int row = 6;
                    bool colFormat = false;
                    foreach (DataRow r in dtSvodCalc.Rows)
                    {
                        colFormat = false;
                        // Types 0, 2 and 3 pass the format flag. Types 0 and 3 are tinted light
                        // gray and type 2 light green, so a type-2 row at row 7 colors A7:D7
                        // green. Any other type is written plain.
                        if (Convert.ToInt32(r["ROW_TYPE"]) == 0 || Convert.ToInt32(r["ROW_TYPE"]) == 2 || Convert.ToInt32(r["ROW_TYPE"]) == 3)
                        {
                            colFormat = true;
                        }

                        if ((Convert.ToInt32(r["ROW_TYPE"]) == 0) || (Convert.ToInt32(r["ROW_TYPE"]) == 3))
                        {
                            exl.SetRGBColor("A" + row + ":D" + row, System.Drawing.Color.LightGray);
                        }
                        if (Convert.ToInt32(r["ROW_TYPE"]) == 2)
                        {
                            exl.SetRGBColor("A" + row + ":D" + row, System.Drawing.Color.LightGreen);
                        }
                        exl.SetValueStr("A" + row, r["NUM_PP"].ToString(), colFormat);
                        exl.SetValueStr("B" + row, r["REASON"].ToString(), colFormat);
                        exl.SetValueStr("C" + row, r["NAME_WORK"].ToString(), colFormat);
                        if (!string.IsNullOrEmpty(r["COST_NOW"].ToString())) exl.SetValueDouble("D" + row, Convert.ToDouble(r["COST_NOW"]), colFormat);
                        ReportUtils.SetBorderInExcel(row, exl, 1, 4, 1);
                        row++;
                    }
                    exl.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                    exl.CloseDocument(); exl.Dispose();
                }
                return strRes;
            }
            catch (Exception ex)
            {
                if (exl != null)
                {
                    exl.CloseDocument(); exl.Dispose();
                }
                // Exceptions become returned text, so callers treat only an empty string as
                // success.
                return ex.Message;
            }
        }
    }

}
