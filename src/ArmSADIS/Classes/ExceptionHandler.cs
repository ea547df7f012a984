/*
 * Turns an error message string into a thrown exception whose text begins with a caption picked by
 * error category. A null or empty message counts as no error, and the check returns false.
 */
using System;
using System.Web;

namespace ArmSADIS.Classes
{
    public class ExceptionHandler
    {
        #region PublicFunctions
        public static string GetExceptionLevelString(ExceptionLevel EL)
        {
            // Any level without a case leaves the caption empty, so the thrown text then starts
            // with just the line break.
            string s = string.Empty;
            switch (EL)
            {
                case ExceptionLevel.elDataBase: { s = Resources.ResourceDialogs.err_db_caption; break; }
                case ExceptionLevel.elExcel: { s = Resources.ResourceDialogs.err_excel_caption; break; }
                case ExceptionLevel.elOther: { s = Resources.ResourceDialogs.err_other_caption; break; }
                default: break;
            }
            return s;
        }
        public static bool CheckIfError(string err_string, ExceptionLevel EL, ExceptionAction EA = ExceptionAction.eaErrorPage)
        { 
            bool ErrorOcurred = false;
            // A non-empty message throws instead of returning, so callers only ever get false
            // back. For example, database level with "timeout" gives the database caption, CRLF,
            // then "timeout".
            if (!string.IsNullOrEmpty(err_string)) 
            { ErrorOcurred = true; 
                    throw new Exception(GetExceptionLevelString(EL) + "\r\n" + err_string); 
            }
            return ErrorOcurred;
        }
        public static bool CheckIfErrorDB(string err_string, ExceptionAction EA = ExceptionAction.eaErrorPage)
        {
            // Shortcut that fixes the level to database.
            return CheckIfError(err_string, ExceptionLevel.elDataBase, EA);
        }
        #endregion
    }
}
