/*
 * Builds the Excel "act of assessment of the road and bridge maintenance level" report for a
 * contractor, either for one month or for a whole calculation year, by filling an existing
 * template workbook at strFileName. Each method loads report rows through
 * QueryesSql.Report_ActSanctionFact, writes the title and header cells, writes one row per data
 * row starting at row 14, then adds notes and signature lines below the data and saves over the
 * same file. Both methods return an error string instead of throwing: it is empty on success,
 * holds the query's error text, or holds the exception message.
 */
using System;
using System.Linq;
using System.Data;
using MSO.Excel;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using System.Drawing;

namespace ArmSADIS.ModuleOper.Reports
{
	/// <summary>
	/// Класс выполняет создание отчета «Акт оценки уровня содержания сети дорог и мостовых сооружений»
	/// </summary>
	public static class ReportActSanctionFact
	{
		#region CreateReport
		/// <summary>
		/// Метод формирует отчет за месяц в файле Excel и возвращает текст ошибки
		/// (пустую строку при успешном выполнении)
		/// </summary>
		public static string CreateReport_ActSanctionFact(string strFileName, string navigateUrl, string userName,
			int contractorId, string contractorName, int generalContractId, string generalContractName, string numberContract, int calcYear, int calcMonth, int calcTypeObject, 
			int actSanctionId, string dateAct, string userDisplayName, string makerDisplayName, int reportId)
		{
			// Kept outside the try so the catch block can close and dispose the workbook if it was
			// opened before the failure.
			Excel oApp = null;
			string strError = string.Empty;

			try
			{
				DataTable dtMonths;
				// The report id picks the database: for example, reportId 115 reads the archive
				// and reportId 15 reads the active database. This mode is passed to both the month
				// lookup and the main query.
				ConnectionMode connectionMode = reportId >= 100 ? ConnectionMode.Archive : ConnectionMode.Active;
				// Looks up the row for calcMonth so its display name can go into the title. The
				// call's result goes to the project's DB error handler with the error-page action.
				ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(calcMonth, -1, out dtMonths, connectionMode), ExceptionAction.eaErrorPage);
				// If no month row is found, no workbook is written and strError is still empty, so
				// the caller receives an empty string just as it would on success.
				if (dtMonths.Rows.Count > 0)
				{
					string strMonth = Convert.ToString(dtMonths.Rows[0]["N_MONTH"]);

					DataTable dt = new DataTable();
					// Both month bounds are calcMonth, so the query covers a single month. A
					// non-empty returned string skips all Excel work and is returned as the
					// result.
					strError = QueryesSql.Report_ActSanctionFact(calcTypeObject, actSanctionId,
						contractorId, generalContractId, calcMonth, calcMonth,
						navigateUrl, userName, reportId, out dt, connectionMode);

					if (string.IsNullOrEmpty(strError))
					{
						oApp = new Excel();
						oApp.OpenDocument(strFileName);

						// An actSanctionId of -1 gets the consolidated ("Сводный") title, and any
						// other id gets the title for a single act. Both titles end with the
						// contractor name.
						if (actSanctionId == -1) oApp.SetValueStr("A3", string.Format("Сводный акт оценки уровня содержания сети дорог и мостовых сооружений, обслуживаемых подрядчиком {0}", contractorName), true);
						else oApp.SetValueStr("A3", string.Format("Акт оценки уровня содержания сети дорог и мостовых сооружений, обслуживаемых подрядчиком {0}", contractorName), true);
						oApp.SetValueStr("A4", string.Format("за {0} месяц {1} года по контракту {2}", strMonth, calcYear, numberContract), true);
						oApp.SetValueStr("D8", makerDisplayName);
						oApp.SetValueStr("D9", userDisplayName);
						oApp.SetValueStr("B10", string.Format("{0} произвели обследование сети дорог и мостовых сооружений, обслуживаемых подрядчиком {1}", dateAct, contractorName));

						// The price-level setting is always read from the active database, even
						// when the rows above came from the archive.
						using (ArmActiveEntities dbdActive = new ArmActiveEntities())
						{
							var data = from c in dbdActive.TABLES_SETTINGS select c;

							// Only the first TABLES_SETTINGS row is used, and its PRICE_LEVEL is
							// appended to the "В ценах" label in K12.
							TABLES_SETTINGS tab = (TABLES_SETTINGS)data.FirstOrDefault();

							oApp.SetValueStr("K12", "В ценах " + tab.PRICE_LEVEL);
						}

						// Data rows start at sheet row 14, below the template's header rows.
						// ROW_TYPE 2 rows are shaded light gray and ROW_TYPE 3 rows light green,
						// and both are bold; all other types are plain. For example, a ROW_TYPE 3
						// row written at iRow 16 colors A16:K16.
						int iRow = 14;
						bool isBold = false;
						foreach (DataRow dr in dt.Rows)
						{
							isBold = Convert.ToInt32(dr["ROW_TYPE"]) == 2 || Convert.ToInt32(dr["ROW_TYPE"]) == 3;
							if (Convert.ToInt32(dr["ROW_TYPE"]) == 2) oApp.SetRGBColor("A" + iRow + ":K" + iRow, Color.LightGray);
							if (Convert.ToInt32(dr["ROW_TYPE"]) == 3) oApp.SetRGBColor("A" + iRow + ":K" + iRow, Color.LightGreen);

							oApp.SetValueStr("A" + iRow, dr["CODE_OBJECT"].ToString(), isBold);
							oApp.SetValueStr("B" + iRow, dr["NAME_OBJECT"].ToString(), isBold);
							oApp.SetValueStr("C" + iRow, dr["CODE_SANCTION"].ToString(), isBold);
							oApp.SetValueStr("D" + iRow, dr["NAME_SANCTION"].ToString(), isBold);
							oApp.SetValueStr("E" + iRow, dr["ELEMENT_KM"].ToString(), isBold);
							if (!string.IsNullOrEmpty(dr["VALUE_SANCTION"].ToString())) oApp.SetValueDouble("F" + iRow, Convert.ToDouble(dr["VALUE_SANCTION"]), isBold);
							if (!string.IsNullOrEmpty(dr["COST_SANCTION"].ToString())) oApp.SetValueDouble("G" + iRow, Convert.ToDouble(dr["COST_SANCTION"]), isBold);
							if (!string.IsNullOrEmpty(dr["ITOGO_SANCTION"].ToString())) oApp.SetValueDouble("H" + iRow, Convert.ToDouble(dr["ITOGO_SANCTION"]), isBold);
							if (!string.IsNullOrEmpty(dr["SMETA_SANCTION"].ToString())) oApp.SetValueDouble("I" + iRow, Convert.ToDouble(dr["SMETA_SANCTION"]), isBold);
							if (!string.IsNullOrEmpty(dr["PERCENT_SANCTION"].ToString())) oApp.SetValueDouble("J" + iRow, Convert.ToDouble(dr["PERCENT_SANCTION"]), isBold);
							oApp.SetValueStr("K" + iRow, dr["LEVEL_SANCTION"].ToString(), isBold);
							// Draws the border on columns 1 through 11, which is A–K, of the row
							// just written.
							ReportUtils.SetBorderInExcel(iRow, oApp, 1, 11, 1);
							iRow++;
						}
						// After the loop iRow is the first row below the data, and the footer is
						// placed relative to it. For example, with 5 data rows iRow ends at 19 and
						// becomes 21. The note then goes on row 22, the second note on 23, the
						// contractor signature on 25 and the customer signature on 27. With no
						// data rows the note lands on row 17.
						iRow += 2;
						oApp.SetValueStr(string.Format("A{0}", iRow + 1), "Примечание:");
						oApp.SetValueStr(string.Format("B{0}", iRow + 1), "0% снижения стоимости  - высокий уровень содержания; до 2,5% - средний; более 2,5% до 5% - допустимый, более 5% - недопустимый");
						oApp.SetMerge(string.Format("B{0}:J{0}", iRow + 1));
						oApp.SetHorisontalAlignment(string.Format("B{0}", iRow + 1), Excel.Alignment.Left);

						oApp.SetValueStr(string.Format("B{0}", iRow + 2), "Заполняется по всем объектам контракта, независимо от наличия снижения стоимости");
						oApp.SetMerge(string.Format("B{0}:J{0}", iRow + 2));
						oApp.SetHorisontalAlignment(string.Format("B{0}", iRow + 2), Excel.Alignment.Left);

						// Each signature label is merged across A–C, and the matching person's
						// display name goes in column D of the same row.
						oApp.SetValueStr(string.Format("A{0}", iRow + 4), "Представитель Подрядчика: ___________________");
						oApp.SetMerge(string.Format("A{0}:C{0}", iRow + 4));
						oApp.SetHorisontalAlignment(string.Format("A{0}", iRow + 4), Excel.Alignment.Left);
						oApp.SetValueStr(string.Format("D{0}", iRow + 4), makerDisplayName);

						oApp.SetValueStr(string.Format("A{0}", iRow + 6), "Представитель Заказчика: ___________________");
						oApp.SetMerge(string.Format("A{0}:C{0}", iRow + 6));
						oApp.SetHorisontalAlignment(string.Format("A{0}", iRow + 6), Excel.Alignment.Left);
						oApp.SetValueStr(string.Format("D{0}", iRow + 6), userDisplayName);

						// The filled workbook is saved over the template path it was opened from
						// and then released. An exception here leads to the catch block below.
						oApp.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
						oApp.CloseDocument();
						oApp.Dispose();
					}
				}

				// Reached on success and also when the query failed. In the query case the query's
				// error text is returned and no file is written.
				return strError;

			}
			catch (Exception ex)
			{
				// Releases the workbook only if it was created, then turns the exception into the
				// returned message. Callers must check the string, because nothing is rethrown.
				if (oApp != null) { oApp.CloseDocument(); oApp.Dispose(); }
				return ex.Message;
			}
		}

		/// <summary>
		/// Метод формирует сводный отчет за год в файле Excel и возвращает текст ошибки
		/// (пустую строку при успешном выполнении)
		/// </summary>
		public static string CreateReport_ActSanctionFactSvod(string strFileName, string navigateUrl, string userName,
			int contractorId, string contractorName, int generalContractId, string generalContractName, string numberContract, int calcYear, int calcTypeObject,
			string userDisplayName, string makerDisplayName)
		{
			Excel oApp = null;

			try
			{
				//Определяем интервал месяцев за расчетный год
				D_MONTH dmMonthFrom = new D_MONTH();
				// The year's month range is the lowest and highest C_MONTH among D_MONTH rows
				// whose YEAR is calcYear. For example, if that year's codes ran 25 to 36, the
				// range would be 25–36 and the names would come from those two rows.
				D_MONTH dmMonthTo = new D_MONTH();
				// These stay 0 and empty when no months exist for calcYear, so the query then runs
				// for the month range 0–0 and the title shows blank month names.
				int calcMonthFrom = 0, calcMonthTo = 0;
				string strNameMonthFrom = string.Empty, strNameMonthTo = string.Empty;
				using (ArmActiveEntities dbdActive = new ArmActiveEntities())
				{
					dmMonthFrom = (from c in dbdActive.D_MONTH where c.YEAR == calcYear orderby c.C_MONTH select c).FirstOrDefault();
					dmMonthTo = (from c in dbdActive.D_MONTH where c.YEAR == calcYear orderby c.C_MONTH descending select c).FirstOrDefault();
					if (dmMonthFrom != null && dmMonthTo != null)
					{
						calcMonthFrom = dmMonthFrom.C_MONTH;
						strNameMonthFrom = dmMonthFrom.N_MONTH;
						calcMonthTo = dmMonthTo.C_MONTH;
						strNameMonthTo = dmMonthTo.N_MONTH;
					}
				}

				string strError = string.Empty;

				DataTable dt = new DataTable();
				// The yearly report always asks for all acts (-1), passes report id 15 and reads
				// the active database. The month range found above is what spans the year.
				strError = QueryesSql.Report_ActSanctionFact(calcTypeObject, -1,
					contractorId, generalContractId, calcMonthFrom, calcMonthTo,
					navigateUrl, userName, 15, out dt, ConnectionMode.Active);

				// The rest mirrors the monthly method; only the title text differs, naming the
				// month range and the year instead of one month and the act date.
				if (string.IsNullOrEmpty(strError))
				{
					oApp = new Excel();
					oApp.OpenDocument(strFileName);

					oApp.SetValueStr("A3", string.Format("Сводный акт оценки уровня содержания сети дорог и мостовых сооружений, обслуживаемых подрядчиком {0}", contractorName), true);
					// The period is written as the first and last month names joined by a dash,
					// followed by the year and the contract number.
					oApp.SetValueStr("A4", string.Format("за период {0}-{1} {2} года по контракту {3}", strNameMonthFrom, strNameMonthTo, calcYear, numberContract), true);
					oApp.SetValueStr("D8", makerDisplayName);
					oApp.SetValueStr("D9", userDisplayName);
					oApp.SetValueStr("B10", string.Format("в {0} году произвели обследование сети дорог и мостовых сооружений, обслуживаемых подрядчиком {1}", calcYear, contractorName));

					using (ArmActiveEntities dbdActive = new ArmActiveEntities())
					{
						var data = from c in dbdActive.TABLES_SETTINGS select c;

						TABLES_SETTINGS tab = (TABLES_SETTINGS)data.FirstOrDefault();

						oApp.SetValueStr("K12", "В ценах " + tab.PRICE_LEVEL);
					}

					// The same row layout as the monthly report applies: data from row 14, gray
					// bold for ROW_TYPE 2, green bold for ROW_TYPE 3, and blank numeric cells for
					// DBNull values.
					int iRow = 14;
					bool isBold = false;
					foreach (DataRow dr in dt.Rows)
					{
						isBold = Convert.ToInt32(dr["ROW_TYPE"]) == 2 || Convert.ToInt32(dr["ROW_TYPE"]) == 3;
						if (Convert.ToInt32(dr["ROW_TYPE"]) == 2) oApp.SetRGBColor("A" + iRow + ":K" + iRow, Color.LightGray);
						if (Convert.ToInt32(dr["ROW_TYPE"]) == 3) oApp.SetRGBColor("A" + iRow + ":K" + iRow, Color.LightGreen);

						oApp.SetValueStr("A" + iRow, dr["CODE_OBJECT"].ToString(), isBold);
						oApp.SetValueStr("B" + iRow, dr["NAME_OBJECT"].ToString(), isBold);
						oApp.SetValueStr("C" + iRow, dr["CODE_SANCTION"].ToString(), isBold);
						oApp.SetValueStr("D" + iRow, dr["NAME_SANCTION"].ToString(), isBold);
						oApp.SetValueStr("E" + iRow, dr["ELEMENT_KM"].ToString(), isBold);
						if (!string.IsNullOrEmpty(dr["VALUE_SANCTION"].ToString())) oApp.SetValueDouble("F" + iRow, Convert.ToDouble(dr["VALUE_SANCTION"]), isBold);
						if (!string.IsNullOrEmpty(dr["COST_SANCTION"].ToString())) oApp.SetValueDouble("G" + iRow, Convert.ToDouble(dr["COST_SANCTION"]), isBold);
						if (!string.IsNullOrEmpty(dr["ITOGO_SANCTION"].ToString())) oApp.SetValueDouble("H" + iRow, Convert.ToDouble(dr["ITOGO_SANCTION"]), isBold);
						if (!string.IsNullOrEmpty(dr["SMETA_SANCTION"].ToString())) oApp.SetValueDouble("I" + iRow, Convert.ToDouble(dr["SMETA_SANCTION"]), isBold);
						if (!string.IsNullOrEmpty(dr["PERCENT_SANCTION"].ToString())) oApp.SetValueDouble("J" + iRow, Convert.ToDouble(dr["PERCENT_SANCTION"]), isBold);
						oApp.SetValueStr("K" + iRow, dr["LEVEL_SANCTION"].ToString(), isBold);
						ReportUtils.SetBorderInExcel(iRow, oApp, 1, 11, 1);
						iRow++;
					}

					// The footer offsets from the end of the data match the monthly report, so
					// both templates receive identical note and signature placement.
					iRow += 2;
					oApp.SetValueStr(string.Format("A{0}", iRow + 1), "Примечание:");
					oApp.SetValueStr(string.Format("B{0}", iRow + 1), "0% снижения стоимости  - высокий уровень содержания; до 2,5% - средний; более 2,5% до 5% - допустимый, более 5% - недопустимый");
					oApp.SetMerge(string.Format("B{0}:J{0}", iRow + 1));
					oApp.SetHorisontalAlignment(string.Format("B{0}", iRow + 1), Excel.Alignment.Left);

					oApp.SetValueStr(string.Format("B{0}", iRow + 2), "Заполняется по всем объектам контракта, независимо от наличия снижения стоимости");
					oApp.SetMerge(string.Format("B{0}:J{0}", iRow + 2));
					oApp.SetHorisontalAlignment(string.Format("B{0}", iRow + 2), Excel.Alignment.Left);

					oApp.SetValueStr(string.Format("A{0}", iRow + 4), "Представитель Подрядчика: ___________________");
					oApp.SetMerge(string.Format("A{0}:C{0}", iRow + 4));
					oApp.SetHorisontalAlignment(string.Format("A{0}", iRow + 4), Excel.Alignment.Left);
					oApp.SetValueStr(string.Format("D{0}", iRow + 4), makerDisplayName);

					oApp.SetValueStr(string.Format("A{0}", iRow + 6), "Представитель Заказчика: ___________________");
					oApp.SetMerge(string.Format("A{0}:C{0}", iRow + 6));
					oApp.SetHorisontalAlignment(string.Format("A{0}", iRow + 6), Excel.Alignment.Left);
					oApp.SetValueStr(string.Format("D{0}", iRow + 6), userDisplayName);

					oApp.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
					oApp.CloseDocument();
					oApp.Dispose();
				}

				// An empty string means the workbook was saved; otherwise the query's error text
				// is returned and the file was not written.
				return strError;

			}
			catch (Exception ex)
			{
				// As in the monthly method, the workbook is released only if it was opened, and
				// the exception message becomes the return value.
				if (oApp != null) { oApp.CloseDocument(); oApp.Dispose(); }
				return ex.Message;
			}
		}

		#endregion
	}
}
