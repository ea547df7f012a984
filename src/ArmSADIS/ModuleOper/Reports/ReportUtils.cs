using System;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Helpers for addressing Excel cells by column number.
    /// </summary>
    public static class ReportUtils
    {
        /// <summary>
        /// Переводим число в буквенное обозначение поля Excel
        /// </summary>
        /// <param name="columnNumber">Индекс колонки</param>
        /// <returns>Буквенное обозначение колонки</returns>
        public static string NumberToABC(int columnNumber)
        {
            string alpha = string.Empty;
            // Treats 1 as A, so 1 gives "A", 26 gives "Z", 27 gives "AA" and 28 gives "AB". Zero
            // or a negative number gives an empty string.
            columnNumber--;
            // Bijective base-26: subtracting one at each step means there is no zero digit, so 27
            // becomes "AA" and not "BA".
            for (; columnNumber >= 0; columnNumber = columnNumber / 26 - 1)
            {
                alpha = (char)(65 + columnNumber % 26) + alpha;
            }
            return alpha;
        }
        /// <summary>
        /// Ставим ограничины ячейки
        /// </summary>
        /// <param name="intRowStart">Строка</param>
        /// <param name="excelResult">Объект Excel</param>
        /// <param name="colBegin">Первая колонка</param>
        /// <param name="colEnd">Последняя колонка</param>
        /// <param name="borderStyle">Тип границы</param>
        public static void SetBorderInExcel(int intRowStart, MSO.Excel.Excel excelResult, int colBegin, int colEnd, int borderStyle = 1)
        {
            // Borders each cell one at a time from colBegin to colEnd inclusive.
            for (int i = colBegin; i <= colEnd; i++)
            {
                excelResult.SetBorderStyle(NumberToABC(i) + Convert.ToString(intRowStart), borderStyle);
            }
        }
        /// <summary>
        /// Устанавливает выравнивание для заданного диапазона ячеек
        /// </summary>
        /// <param name="excel">Объект Excel</param>
        /// <param name="alignment">Выравнивание</param>
        /// <param name="rowStart">Начальная строка</param>
        /// <param name="rowEnd">Конечная строка</param>
        /// <param name="columns">Колонки</param>
        public static void SetHorizontalAlignment(MSO.Excel.Excel excel, MSO.Excel.Excel.Alignment alignment, int rowStart, int rowEnd, params int[] columns) 
        {
            // A single row is set cell by cell; several rows are set as one range per column, such
            // as "B3:B10".
            if (rowStart == rowEnd)
                SetHorizontalAlignment(excel, alignment, rowStart, columns);
            else
                foreach (var column in columns)
                    excel.SetHorisontalAlignment(NumberToABC(column) + rowStart + ":" + NumberToABC(column) + rowEnd, alignment);
        }
        /// <summary>
        /// Устанавливает выравнивание для заданного набора ячеек
        /// </summary>
        /// <param name="excel">Объект Excel</param>
        /// <param name="alignment">Выравнивание</param>
        /// <param name="columns">Колонки</param>
        /// <param name="row">Строка</param>
        public static void SetHorizontalAlignment(MSO.Excel.Excel excel, MSO.Excel.Excel.Alignment alignment, int row, params int[] columns)
        {
            foreach (var column in columns)
                excel.SetHorisontalAlignment(NumberToABC(column) + row, alignment);
        }
    }
}
