/*
 * Builds the work-schedule Excel report. A single query call returns the rows. Each row is written
 * into a workbook opened from strFileName, starting at sheet row 6, with a number, a work name,
 * twelve monthly amounts and a sum. Header cells A3 and O4 are filled from the parameters and from
 * the first settings record. The filled workbook is saved back to the same file. The method
 * returns the query's error text, or the exception message if any step throws; an empty string
 * means success.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using ArmSADIS.Classes;


namespace ArmSADIS.ModuleOper.Reports
{
	/// <summary>
	/// Класс создания отчёта "График выполнения работ"
	/// </summary>
	public class ReportGraphWorks
	{        
		#region Открытые методы
		/// <summary>
		/// Создание отчёта
		/// </summary>
		/// <param name="strFileName">имя файла</param>
		/// <param name="navigateUrl">навигационный путь</param>        
		/// <param name="userName">имя пользователя</param>
		/// <param name="generalContractId">идентификатор ОКС</param>
		/// <param name="genContractName">наименование ОКС</param>
		/// <param name="genContractorName">наименование генподрядчика</param>
		/// <param name="useOverwork">показывает использовать ли сверхнормативные головки</param>
		/// <param name="useSelectObject">показывает использовать ли выбранный объект</param>
		/// <returns>сообщение об ошибе (в случае если отчёт успешно создан то сообщения нет)</returns>
		public static string CreateReport_GraphWorks(string strFileName, string navigateUrl, string userName, int generalContractId, string genContractName, string genContractorName, int useOverwork, int useSelectObject)
		{


			// Declared outside the try so the catch can close and dispose a workbook opened before
			// a failure. It stays null when the query reports an error, because Excel is only
			// started after a query without error.
			MSO.Excel.Excel exc = null;


			try
			{
				string sError = "";
				DataTable result = new DataTable();

				// The query reports failure through its return value, not by throwing. A non-empty
				// text skips all Excel work and is returned as is.
				sError = QueryesSql.Report_GraphWorks(generalContractId, navigateUrl, userName, useOverwork, useSelectObject, out result);

				if (String.IsNullOrEmpty(sError))
				{

					exc = new MSO.Excel.Excel();

					// strFileName is both the template that is opened and the path saved to at the
					// end, so the file is filled in place.
					exc.OpenDocument(strFileName);

					string strPaintOver = string.Empty;

					if (useOverwork == 1) strPaintOver = "с учётом свехнормативных работ";
					else strPaintOver = "без учёта свехнормативных работ";

					// useSelectObject 0 means an arbitrary set of objects, so the contract and
					// contractor names are left out of the subtitle. Any other value puts them in.
					if (useSelectObject == 0)
					{
						exc.SetValueStr("A3", "(по произвольному набору объектов, " + strPaintOver + ")", true);

					}
					else
					{
						exc.SetValueStr("A3", "по контракту (блоку) - " + genContractName + "; c генподрядчиком - " + genContractorName + "; " + strPaintOver, true);

					}

					DataModels.TABLES_SETTINGS settings = new DataModels.TABLES_SETTINGS();
					using (DataModels.ArmActiveEntities context = new DataModels.ArmActiveEntities())
					{
						// Only the first TABLES_SETTINGS record is read. If the table is empty,
						// settings becomes null and the next line throws; the catch turns that
						// into the returned message.
						settings = context.TABLES_SETTINGS.Select(c => c).FirstOrDefault();

						exc.SetValueStr("O4", "В ценах - " + settings.PRICE_LEVEL, true);
					}


					// Data rows start at sheet row 6, below the template header, and numStart
					// advances by one per result row.
					int numStart = 6;

					bool isBold = false;


					foreach (DataRow dr in result.Rows)
					{

						// ROW_TYPE 0, 2 and 3 are written bold. Type 2 rows also get a light green
						// fill and type 3 rows a light gray one across A to O; other types stay
						// plain and not bold.
						isBold = (Convert.ToInt32(dr["ROW_TYPE"]) == 0 || Convert.ToInt32(dr["ROW_TYPE"]) == 2 || Convert.ToInt32(dr["ROW_TYPE"]) == 3);

						if (Convert.ToInt32(dr["ROW_TYPE"]) == 3)
						{
							exc.SetRGBColor("A" + numStart + ":O" + numStart, Color.LightGray);						
						}

						if (Convert.ToInt32(dr["ROW_TYPE"]) == 2)
						{
							exc.SetRGBColor("A" + numStart + ":O" + numStart, Color.LightGreen);
						}


						exc.SetValueStr("A" + numStart, dr["NUM_PP"].ToString(), isBold);

						exc.SetValueStr("B" + numStart, dr["NAME_WORK"].ToString(), isBold);

						if (!String.IsNullOrEmpty(dr["MONTH_1_NOW"].ToString())) exc.SetValueDouble("C" + numStart, Convert.ToDouble(dr["MONTH_1_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_2_NOW"].ToString())) exc.SetValueDouble("D" + numStart, Convert.ToDouble(dr["MONTH_2_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_3_NOW"].ToString())) exc.SetValueDouble("E" + numStart, Convert.ToDouble(dr["MONTH_3_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_4_NOW"].ToString())) exc.SetValueDouble("F" + numStart, Convert.ToDouble(dr["MONTH_4_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_5_NOW"].ToString())) exc.SetValueDouble("G" + numStart, Convert.ToDouble(dr["MONTH_5_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_6_NOW"].ToString())) exc.SetValueDouble("H" + numStart, Convert.ToDouble(dr["MONTH_6_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_7_NOW"].ToString())) exc.SetValueDouble("I" + numStart, Convert.ToDouble(dr["MONTH_7_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_8_NOW"].ToString())) exc.SetValueDouble("J" + numStart, Convert.ToDouble(dr["MONTH_8_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_9_NOW"].ToString())) exc.SetValueDouble("K" + numStart, Convert.ToDouble(dr["MONTH_9_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_10_NOW"].ToString())) exc.SetValueDouble("L" + numStart, Convert.ToDouble(dr["MONTH_10_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_11_NOW"].ToString())) exc.SetValueDouble("M" + numStart, Convert.ToDouble(dr["MONTH_11_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_12_NOW"].ToString())) exc.SetValueDouble("N" + numStart, Convert.ToDouble(dr["MONTH_12_NOW"]), isBold);
						if (!String.IsNullOrEmpty(dr["MONTH_SUM_NOW"].ToString())) exc.SetValueDouble("O" + numStart, Convert.ToDouble(dr["MONTH_SUM_NOW"]), isBold);




						// ReportUtils draws the borders for the row just written before numStart
						// moves on to the next row.
						ReportUtils.SetBorderInExcel(numStart, exc, 1, 15, 1);

						numStart++;
					}

					// Saved in xlOpenXMLAddIn format to the path that was opened, then closed and
					// disposed. On this path the catch is not reached, so the workbook is released
					// once.
					exc.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);

					exc.CloseDocument();
					exc.Dispose();
				}

				return sError;
			}
			catch (Exception e)
			{
				if (exc != null)
				{
					exc.CloseDocument();
					exc.Dispose();
				}

				return e.Message;
			}
		}
		#endregion
	}
}
