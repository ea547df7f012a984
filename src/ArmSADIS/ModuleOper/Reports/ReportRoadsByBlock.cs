/*
 * Fills an Excel template with the roads or bridges in one contract block, or in every block of a
 * general contract when contractId is -1. Rows come as a DataTable from
 * QueryesSql.Report_RoadsByContract, and a null or empty error string from it means success. Data
 * is written from row 6 down. Running length totals per category and per region are written as
 * coloured subtotal rows whenever either key changes. The result is saved over the same file, and
 * the method returns an error text or exception message instead of throwing.
 */
using MSO.Excel;
using System;
using System.Data;
using ArmSADIS.Classes;
using System.Drawing;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportRoadsByBlock
    {
        public static string CreateReport_RoadsByBlock(string strFileName, string navigateUrl, string userName, int typeObjectId, int genContractId, string genContractName, int contractId, string blockName)
        {
            Excel oDoc = null;
            try
            {
                // First row written; the rows above it come from the template, except the title in
                // A2.
                int n_iRow = 6;
                double dTotalLengthByCategoryId = 0;
                double dTotalLengthByRegionId = 0;
                String strCurrentCategory = string.Empty;
                String strCurrentRegion = string.Empty;
                DataTable dt = new DataTable();

                String strError = QueryesSql.Report_RoadsByContract(
                    typeObjectId: typeObjectId,
                    genaralContractId: genContractId,
                    contractId: contractId,
                    reportLink: navigateUrl,
                    userName: userName,
                    dt: out dt);

                if (string.IsNullOrEmpty(strError))
                {
                    oDoc = new Excel();
                    oDoc.OpenDocument(strFileName);
                    string sTemp;
                    // typeObjectId 1 gives the roads title and 2 the bridges title; any other
                    // value leaves A2 as it is in the template.
                    if (contractId == -1) sTemp = "во все блоки генконтракта " + genContractName;
                    else sTemp = "в " + blockName;
                    if (typeObjectId == 1) oDoc.SetValueStr("A2", "Перечень автомобильных дорог, включенных " + sTemp, false);
                    if (typeObjectId == 2) oDoc.SetValueStr("A2", "Перечень мостовых сооружений, включенных " + sTemp, false);
                    // Seeding the keys from the first row keeps that row from producing an empty
                    // subtotal. With no rows both keys stay empty, the sentinel matches them, and
                    // no totals are written.
                    if (dt.Rows.Count > 0)
                    {
                        strCurrentCategory = dt.Rows[0]["NAME_EXPL_CATEGORY"].ToString();
                        strCurrentRegion = dt.Rows[0]["N_REGION"].ToString();
                    }
                    // Поставили фиктивную строку конца списка для того, чтобы вывести итого по последней категории после цикла
                    DataRow newrow = dt.NewRow();
                    // All named columns of the sentinel are database nulls, which read as empty
                    // strings. It therefore differs from any non-empty current key and forces the
                    // last category and region totals before the loop breaks.
                    newrow[0] = -1;
                    dt.Rows.Add(newrow);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Выводим строку ИТОГО по категории
                        if (strCurrentCategory != dr["NAME_EXPL_CATEGORY"].ToString() ||
                            strCurrentRegion != dr["N_REGION"].ToString())
                        {
                            // A region change also closes the category, so the category total
                            // comes before the region total. For rows (R1,C1,2), (R1,C2,3),
                            // (R2,C1,1.5): item at row 6, C1 total 2 at 7, item 8, C2 total 3 at
                            // 9, R1 total 5 at 10, item 11, C1 1.5 at 12, R2 1.5 at 13. Totals
                            // cover runs of adjacent rows, so equal keys must arrive together.
                            oDoc.SetValueStr("D" + n_iRow, string.Format("Итого по {0}", strCurrentCategory), true);
                            oDoc.SetValueDouble("I" + n_iRow, dTotalLengthByCategoryId, true);
                            oDoc.SetRGBColor("A" + n_iRow + ":I" + n_iRow, Color.LightGreen);
                            ReportUtils.SetBorderInExcel(n_iRow, oDoc, 1, 9, 1);
                            strCurrentCategory = dr["NAME_EXPL_CATEGORY"].ToString();
                            dTotalLengthByCategoryId = 0;
                            n_iRow++;
                        }
                        if (strCurrentRegion != dr["N_REGION"].ToString())
                        {
                            oDoc.SetValueStr("C" + n_iRow, string.Format("Итого по {0}", strCurrentRegion), true);
                            oDoc.SetValueDouble("I" + n_iRow, dTotalLengthByRegionId, true);
                            ReportUtils.SetBorderInExcel(n_iRow, oDoc, 1, 9, 1);
                            oDoc.SetRGBColor("A" + n_iRow + ":I" + n_iRow, Color.LightGray);
                            strCurrentRegion = dr["N_REGION"].ToString();
                            dTotalLengthByRegionId = 0;
                            n_iRow++;
                        }

                        if (dr == newrow)
                        {
                            break;
                        }

                        // The text format "@" keeps the code exactly as given, rather than letting
                        // Excel convert it to a number.
                        oDoc.SetFormatValue("A" + n_iRow, dr["CODE"].ToString(), "@", System.Globalization.CultureInfo.CurrentCulture);
                        oDoc.SetValueStr("B" + n_iRow, dr["N_OBJECT"].ToString(), false);
                        oDoc.SetValueStr("C" + n_iRow, dr["N_REGION"].ToString(), false);
                        oDoc.SetValueStr("D" + n_iRow, dr["NAME_EXPL_CATEGORY"].ToString(), false);
                        if (dr["BEGKM"] != DBNull.Value) oDoc.SetValueDouble("E" + n_iRow, Convert.ToDouble(dr["BEGKM"]), false);
                        if (dr["ENDKM"] != DBNull.Value) oDoc.SetValueDouble("F" + n_iRow, Convert.ToDouble(dr["ENDKM"]), false);
                        oDoc.SetValueStr("G" + n_iRow, dr["BEGKM_STOLB"].ToString(), false);
                        oDoc.SetValueStr("H" + n_iRow, dr["ENDKM_STOLB"].ToString(), false);
                        if (dr["LENGTH"] != DBNull.Value) oDoc.SetValueDouble("I" + n_iRow, Convert.ToDouble(dr["LENGTH"]), false);
                        ReportUtils.SetBorderInExcel(n_iRow, oDoc, 1, 9, 1);
                        if (dr["LENGTH"] != DBNull.Value)
                        {
                            dTotalLengthByCategoryId += Convert.ToDouble(dr["LENGTH"]);
                            dTotalLengthByRegionId += Convert.ToDouble(dr["LENGTH"]);
                        }
                        n_iRow++;
                    }
                    // Сохраняем файл
                    oDoc.SaveDocument(strFileName, Excel.XlFileFormat.xlAddIn8);
                    oDoc.CloseDocument();
                    oDoc.Dispose();
                }
                return strError;
            }
            catch (Exception err)
            {
                // Any failure becomes the returned message; the document is closed and disposed
                // only if it had been created.
                if (oDoc != null)
                {
                    oDoc.CloseDocument();
                    oDoc.Dispose();
                }
                return err.Message;
            }
        }
    }
}
