/*
 * Builds Excel reference reports from database lookup tables. Each Generate method opens the
 * workbook already at the given path, fills sheet "Лист1" from an entity-context query, saves over
 * the same path and closes Excel. Each Load method writes one record per row from a fixed start
 * row, then steps the counter back to the last written row and formats that block through
 * SetExcelSettings and ReportUtils. The Range helpers build the A1-style address strings used for
 * formatting. Generate methods return an empty string on success and the exception message on
 * failure, closing and disposing the Excel wrapper on both paths.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Drawing;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleOper.Reports
{
	public partial class TableReports
	{
		#region Общие константы для всех типов отчетов
		/// <summary>
		/// The extension is stored without a leading dot.
		/// </summary>
		public const string ExtentionXlsx = "xlsx";
		/// <summary>
		/// Passed as the border style by both SetExcelSettings overloads.
		/// </summary>
		public const int BorderStyle = 1;
		#endregion Общие константы для всех типов отчетов

		#region Цвета ячеек
		/// <summary>
		/// Each colour getter returns a fixed colour, so repeated calls always yield the same
		/// value.
		/// </summary>
		public static Color FirstColor
		{
			get { return Color.Aquamarine; }
		}
		
		public static Color SecondColor
		{
			get { return Color.LightCyan; }
		}
		
		public static Color ThirdColor
		{
			get { return Color.LightGoldenrodYellow; }
		}

		public static Color FouthColor
		{
			get { return Color.PeachPuff; }
		}

		public static Color FifthColor
		{
			get { return Color.Lime; }
		}

		public static Color SixColor
		{
			get { return Color.Beige; }
		}

		/// <summary>
		/// Built from explicit RGB components rather than a named colour.
		/// </summary>
		public static Color ControlledColor	// Контролируемый раздел
		{
			get { return Color.FromArgb(172, 252, 146); }
		}
		#endregion Цвета ячеек

		#region Общие методы для всех типов отчетников
		/// <summary>
		/// Устанавливает настройки отображения в эксельке по умолчанию
		/// </summary>
		private static void SetExcelSettings(MSO.Excel.Excel excel, string cellStart, string cellEnd, int rowStart, int rowEnd)
		{
			// The address is concatenated as start column, start row, colon, end column, end row;
			// for example "A", 4, "B", 10 gives "A4:B10". The same string is rebuilt for each of
			// the four calls.
			excel.SetBorderStyle(cellStart + rowStart + ":" + cellEnd + rowEnd, BorderStyle);
			excel.SetWrapText(cellStart + rowStart + ":" + cellEnd + rowEnd, true);
			// Autofit runs after wrapping is switched on, so row heights are measured with the
			// wrapped text.
			excel.RowsAutoFit(cellStart + rowStart + ":" + cellEnd + rowEnd);
			excel.SetVerticalAlignment(cellStart + rowStart + ":" + cellEnd + rowEnd, MSO.Excel.Excel.Alignment.Right);
		}

		/// <summary>
		/// Устанавливает настройки отображения в эксельке по умолчанию
		/// </summary>
		/// <param name="excel"></param>
		/// <param name="range">Выражение диапозона ячеек, которые необходимо настроить, например "B4:F4"</param>
		private static void SetExcelSettings(MSO.Excel.Excel excel, string range)
		{
			// Same steps as the other overload, but the caller supplies a ready address, usually
			// built with Range.
			excel.SetBorderStyle(range, BorderStyle);
			excel.SetWrapText(range, true);
			excel.RowsAutoFit(range);
			excel.SetVerticalAlignment(range, MSO.Excel.Excel.Alignment.Right);
		}

		/// <summary>
		/// Возвращает дату в формате БФ
		/// </summary>
		private static string GetDateFormatString(string N_MONTH, int YEAR, int MONTH_NUM)
		{
			// The month number comes first, then the month name, then the year followed by "г.".
			return string.Format("{0} {1} {2}г.", MONTH_NUM, N_MONTH, YEAR);
		}

		/// <summary>
		/// Возвращает строку вида A:B
		/// </summary>
		private static string Range(string startCell, string endCell, int rowNumber)
		{
			// For example, Range("A", "E", 7) yields "A7:E7", one row wide.
			var range = new System.Text.StringBuilder();
			range.Append(startCell);
			range.Append(rowNumber);
			range.Append(":" + endCell);
			range.Append(rowNumber);

			return range.ToString();
		}

		/// <summary>
		/// Возвращает строку вида A2:B5
		/// </summary>
		private static string Range(string startCell, string endCell, int rowStart, int rowEnd)
		{
			// For example, Range("D", "E", 4, 9) yields "D4:E9".
			var range = new System.Text.StringBuilder();
			range.Append(startCell);
			range.Append(rowStart);
			range.Append(":" + endCell);
			range.Append(rowEnd);

			return range.ToString();
		}

		/// <summary>
		/// Возвращает строку вида A5
		/// </summary>
		private static string Range(string cell, int rowNumber)
		{
			// For example, Range("A", 5) yields "A5".
			var range = new System.Text.StringBuilder();
			range.Append(cell);
			range.Append(rowNumber);

			return range.ToString();
		}

		/// <summary>
		/// Возвращает выбранный тип справочного отчета
		/// </summary>
		public static string ManualReportsName(ReportTypesOper reportType)
		{
			// Enum.GetName returns null when the value is not a defined member of the enum.
			return Enum.GetName(typeof(ReportTypesOper), reportType);
		}

		/// <summary>
		/// Возвращает выбранный тип справочного отчета
		/// </summary>
		public static string ReportTypesAdminName(ReportTypesAdmin reportType)
		{
			return Enum.GetName(typeof(ReportTypesAdmin), reportType);
		}

		/// <summary>
		/// Возвращает выбранный тип справочного отчета
		/// </summary>
		public static string ReportTypesUserName(ReportTypesUser reportType)
		{
			return Enum.GetName(typeof(ReportTypesUser), reportType);
		}

		/// <summary>
		/// Возвращает тип всех типов отчетов
		/// остаётся для вызовов методов, которые пока  не поддерживают старые типы отчетов
		/// </summary>
		public static string ReportTypesName(ReportTypes reportType)
		{
			// Returns null, like the other name helpers, for a value outside the enum.
			return Enum.GetName(typeof(ReportTypes), reportType);
		}
		#endregion Общие методы для всех типов отчетников

		#region Для Спровочных отчетов

		#region Единицы измерения
		/// <summary>
		/// Сгенерировать отчет по единицам измерения
		/// </summary>
		private static string GenerateUnitReport(string strFileName, ReportTypesOper reportType)
		{
			// Declared outside the try block so the catch block can still close and dispose the
			// instance if a later step throws.
			MSO.Excel.Excel excel = null;
			try
			{
				excel = new MSO.Excel.Excel();
				excel.OpenDocument(strFileName);
				// The caption always comes from ReportTypesOper.Units, whatever reportType is
				// passed in.
				excel.Caption = ReportTypesOper.Units.ToDescription();

				var dt = new DataTable();
				using (ArmActiveEntities objContext = new ArmActiveEntities())
				{
					// The projected property names N_UNIT and NAME_UNIT are the keys
					// LoadUnitDataToExcel reads from each row, so renaming one here breaks the
					// loader.
					var query = objContext.S_UNIT.OrderBy(c => c.N_UNIT).Select(c => new { c.N_UNIT, c.NAME_UNIT });
					// The query is turned into a table inside the using block, while the context
					// is still open.
					dt = query.AsDataTable();
				}

				excel.OpenWorksheet("Лист1");
				LoadUnitDataToExcel(excel, dt);

				// Overwrites the file that was opened, in the format passed here.
				excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
				excel.CloseDocument();
				excel.Dispose();

				// An empty string is the success signal; any other text is an error message.
				return "";
			}
			catch (Exception ex)
			{
				if (excel != null)
				{
					excel.CloseDocument();
					excel.Dispose();
				}
				// Callers receive the message text instead of the exception.
				return ex.Message;
			}
		}

		/// <summary>
		/// Формирует отчет по единицам измерения
		/// </summary>
		private static void LoadUnitDataToExcel(MSO.Excel.Excel excel, DataTable dataTable)
		{
			// Rows above 4 in the opened workbook are left untouched.
			int row = 4; // Начало заполнения таблицы (номер строки)

			// Перебор всех записей
			foreach (DataRow r in dataTable.Rows)
			{
				//Номер
				excel.SetValueStr("A" + row, r.Value<string>("N_UNIT"), false);
				//Название
				excel.SetValueStr("B" + row, r.Value<string>("NAME_UNIT"), false);
				row++;
			}
			// Undoes the final increment. With 3 records, rows 4, 5 and 6 are written, row ends at
			// 7 and becomes 6. With no records it becomes 3, and the formatted range is A4:B3.
			row--;

			SetExcelSettings(excel, "A", "B", 4, row);
			// Column indexes 1 and 2 correspond to columns A and B.
			ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Left, 4, row, new int[] { 1, 2 });
		}
		#endregion Единицы измерения

		#region Статусы объектов
		/// <summary>
		/// Сгенерировать отчет по статусам объектов
		/// </summary>
		private static string GenerateStatusObjReport(string strFileName, ReportTypesOper reportType)
		{
			MSO.Excel.Excel excel = null;
			try
			{
				excel = new MSO.Excel.Excel();

				var dt = new DataTable();
				using (ArmActiveEntities objContext = new ArmActiveEntities())
				{
					// No ordering is applied, so rows appear in whatever order the database
					// returns them.
					var query = objContext.S_STATUS_OBJECT.Select(c => new { c.N_STATUS_OBJECT });
					dt = query.AsDataTable();
				}

				// Here the data is read before the document is opened, so a query failure leaves
				// excel created but with no document opened.
				excel.OpenDocument(strFileName);
				excel.Caption = reportType.ToDescription();
				excel.OpenWorksheet("Лист1");

				LoadStatusObjDataToExcel(excel, dt);
				excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
				excel.CloseDocument();
				excel.Dispose();

				return "";
			}
			catch (Exception ex)
			{
				if (excel != null)
				{
					excel.CloseDocument();
					excel.Dispose();
				}
				return ex.Message;
			}
		}

		/// <summary>
		/// Формирует отчет по статусам объектов
		/// </summary>
		private static void LoadStatusObjDataToExcel(MSO.Excel.Excel excel, DataTable dataTable)
		{
			// This sheet's data starts one row higher than in the other reports, at row 3.
			int row = 3; // Начало заполнения таблицы (номер строки)

			// Перебор всех записей
			foreach (DataRow r in dataTable.Rows)
			{
				//Номер
				excel.SetValueStr("A" + row, r.Value<string>("N_STATUS_OBJECT"), false);
				row++;
			}
			row--;

            // Only column 1 (A) is aligned. SetExcelSettings sets no horizontal alignment, so this
            // left alignment survives the call that follows.
            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Left, 3, row, new int[] { 1 });
			SetExcelSettings(excel, "A", "A", 3, row);
		}
		#endregion Статусы объектов

		#region Ресурсы(Материалы)
		/// <summary>
		/// Сгенерировать отчет по ресурсам
		/// </summary>
		private static string GenerateResMaterialReport(string strFileName, ReportTypesOper reportType)
		{
			MSO.Excel.Excel excel = null;
			try
			{
				excel = new MSO.Excel.Excel();

				excel.OpenDocument(strFileName);
				excel.Caption = reportType.ToDescription();
				excel.OpenWorksheet("Лист1");

				// This loader runs its own query instead of receiving a DataTable.
				LoadResMaterialDataToExcel(excel);
				excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
				excel.CloseDocument();
				excel.Dispose();

				return "";
			}
			catch (Exception ex)
			{
				if (excel != null)
				{
					excel.CloseDocument();
					excel.Dispose();
				}
				return ex.Message;
			}
		}

		/// <summary>
		/// Формирует отчет по ресурсам
		/// </summary>
		private static void LoadResMaterialDataToExcel(MSO.Excel.Excel excel)
		{
			int row = 4; // Начало заполнения таблицы (номер строки)
			var dt = new DataTable();

			using (ArmActiveEntities objContext = new ArmActiveEntities())
			{
				// The inner join drops any material whose C_UNIT has no matching S_UNIT row.
				var query = from material in objContext.S_RES_MATERIAL
						 join unit in objContext.S_UNIT on material.C_UNIT equals unit.C_UNIT
						 orderby material.N_RES_MATERIAL
						 select new {material, unit};
				
				var listResMaterial = query.Select(c => new
				                {
				                    c.material.N_RES_MATERIAL,
				                    c.material.CODE,
				                    c.unit.N_UNIT,
				                    c.material.COST_BASE,
				                    c.material.COST_CALC
				                });	
			
				// The unit name replaces the unit key in the output columns.
				dt = listResMaterial.AsDataTable();
			}

			// Перебор всех записей
			foreach (DataRow r in dt.Rows)
			{
				//Наименование
				excel.SetValueStr("A" + row, r.Value<string>("N_RES_MATERIAL"), false);
				//Шифр
				excel.SetValueStr("B" + row, r.Value<string>("CODE"), false);
				//Ед. изм.
				excel.SetValueStr("C" + row, r.Value<string>("N_UNIT"), false);
				//Цена по БС
				excel.SetValueDouble("D" + row, r.Value<double>("COST_BASE"), false);
				//Цена для расчетов
				excel.SetValueDouble("E" + row, r.Value<double>("COST_CALC"), false);
				row++;
			}
			row--;

			//Форматы
			excel.SetNumberFormat(Range("D", "E", 4, row), "0,00", System.Globalization.CultureInfo.CurrentCulture);
			// Indexes map to columns: 1 and 3 are A and C (name and unit), 2 is B (code), and 4
			// and 5 are D and E (prices).
			ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Left, 4, row, new int[] { 1, 3 });
			ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Center, 4, row, new int[] { 2 });
			ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Right, 4, row, new int[] { 4, 5 });
			
			// Borders, wrapping, autofit and vertical alignment cover all five columns of the
			// written block.
			SetExcelSettings(excel, Range("A", "E", 4, row));
		}
		#endregion Ресурсы(Материалы)

		#region Машинисты
		/// <summary>
		/// Сгенерировать отчет по машинистам
		/// </summary>
		private static string GenerateResMachinistReport(string strFileName, ReportTypesOper reportType)
		{
			// Follows the same open, fill, save, close sequence as the other Generate methods.
			MSO.Excel.Excel excel = null;
			try
			{
				excel = new MSO.Excel.Excel();

				excel.OpenDocument(strFileName);
				excel.Caption = reportType.ToDescription();
				excel.OpenWorksheet("Лист1");

				// The loader receives only the open workbook, so any data it writes comes from its
				// own work.
				LoadResMachinistDataToExcel(excel);
				excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
				excel.CloseDocument();
				excel.Dispose();

				return "";
			}
			catch (Exception ex)
			{
				if (excel != null)
				{
					excel.CloseDocument();
					excel.Dispose();
				}
				return ex.Message;
			}
		}
		#endregion Машинисты
		#endregion Для Спровочных отчетов
	}
}
