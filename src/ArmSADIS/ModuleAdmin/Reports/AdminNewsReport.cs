// The news feed report that SaveManager.NewsReport exports (its class was not in the tree).
using ArmSADIS.ModuleAdmin.Reports;
using Resources;

namespace ArmSADIS.ModuleHelp
{
    /// <summary>All news (newest first) with their period, laid out like xrKuratorList.</summary>
    public class AdminNewsReport : ListReport
    {
        public AdminNewsReport() : base("Новостная лента", "D_NEWS", Adapter("D_NEWS", ResourceQueryes.SelectNews),
            ("Заголовок", "N_NEWS", 0.7, null), ("Текст новости", "TEXT_NEWS", 1.6, null),
            ("Начало", "DATE_BEGIN", 0.25, "{0:dd.MM.yyyy}"), ("Окончание", "DATE_END", 0.25, "{0:dd.MM.yyyy}")) { }
    }
}
