using System.Web;
using ArmSADIS.DataModels;
using System.Data.SqlClient;
using System.Threading;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Статический класс, в котором содержатся методы управления процессом перевода данных из SADIS в Титул ДОРИС
    /// </summary>
    public static class TitulDataProcessor
    {
        /// <summary>
        /// Метод проверяет статус выполнения процесса - какая из таблиц в процессе - Дороги или мосты и отдает фронтенду информацию по процессу
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static string CheckProcess(string processName, string processId)
        {
            System.Threading.Thread.Sleep(10000);

            if (processId == "D_ROAD")
            {
                return "Текущий статус: идёт перекачка таблицы - Автомобильные дороги";
              
            }
            else if (processId == "D_BRIDGE")
            {
                return "Текущий статус: идёт перекачка таблицы - Мостовые сооружения";
            }
            else
            {
                return "Нет информации по данному процессу";
            }
        }
    }
}
