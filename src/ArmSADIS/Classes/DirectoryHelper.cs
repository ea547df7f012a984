/*
 * Builds relative paths, as backslash-separated strings, to report folders and report template
 * workbooks. The folder properties return fixed literals. The enum-based methods append the enum
 * member's name and ".xlsx" to ReportFilesDir, so each template file must be named exactly after
 * its enum member.
 */
using ArmSADIS.ModuleOper.Reports;
using System;

namespace ArmSADIS.Classes
{
    public static class DirectoryHelper
    {
        public static string ReportFilesDir
        {
            // Base folder shared by ReportOperDir, ReportAdminDir, ReportUserDir and ReportDir.
            get { return "\\ModuleOper\\Reports"; }            
        }

        public static string ReportOperFilesDir
        {
            get { return "ModuleOper\\Reports\\Oper"; }
        }

        public static string ReportAdminFilesDir
        {
            get { return "\\ModuleOper\\Reports\\Admin"; }            
        }

        public static string ReportUserFilesDir
        {
            get { return "\\ModuleUser\\Reports\\User"; }            
        }
        
        public static string ReportJournalStatistic
        {
            get { return "\\Reports\\JournalStatistic"; }
        }

        public static string ReportOperUrlDir
        {
            // ASP.NET resolves the leading ~ against the application root, unlike the plain folder
            // paths above.
            get { return "~\\ModuleOper\\Reports\\Oper"; }
        }

        public static string ReportOperDir(ReportTypesOper reportType)
        {
            // Example: a member named Foo yields \ModuleOper\Reports\Foo.xlsx. For an undefined
            // enum value, Enum.GetName returns null, which concatenates as empty, giving
            // \ModuleOper\Reports\.xlsx.
            return ReportFilesDir + "\\" + Enum.GetName(typeof(ReportTypesOper), reportType) + ".xlsx";
        }

        public static string ReportAdminDir(ReportTypesAdmin reportType)
        {
            return ReportFilesDir + "\\" + Enum.GetName(typeof(ReportTypesAdmin), reportType) + ".xlsx";
        }

        public static string ReportUserDir(ReportTypesUser reportType)
        {
            return ReportFilesDir + "\\" + Enum.GetName(typeof(ReportTypesUser), reportType) + ".xlsx";
        }

        public static string ReportDir(ReportTypes reportType)
        {
            return ReportFilesDir + "\\" + Enum.GetName(typeof(ReportTypes), reportType) + ".xlsx";
        }

        public static string ReportAdminUrlDir
        {
            get { return "~\\ModuleOper\\Reports\\Admin"; }
        }

        /// <summary>
        /// Директория к файлу акта приемки путь: Classes\Reports\ ...
        /// </summary>
        public static string ReportFileActAcceptance
        {
            get { return "\\Classes\\Reports\\ActAcceptance.xlsx"; }
        }
    }
}
