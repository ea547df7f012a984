using System;
using System.Collections;
using System.Web;
using System.Web.SessionState;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// статический класс, хранит хэш-таблицу запросов к БД, в которой храню статусы выполнения запроса
    /// ключ хэш таблицы id (тип GUID) запроса к БД, хранимого в контексте страницы
    /// значение хэш таблицы - результат выполнения запроса, если после выполнения запроса она все еще здесь - запрос не выполнен
    /// </summary>
    public static class StatusContainer
    {
        /// <summary>
        /// The table is static, so it is shared by all requests and sessions of the application;
        /// writes go through a synchronized Hashtable wrapper.
        /// </summary>
        private static Hashtable _sqlProcess = Hashtable.Synchronized(new Hashtable());

        /// <param name="id">id запроса к БД, хранимого в контексте страницы</param>
        /// <returns>результат выполнения запроса к БД</returns>
        public static string GetResult(Guid id)
        {
            if (_sqlProcess.Contains(id))
            {
                return Convert.ToString(_sqlProcess[id]);
            }
            else
            {
                // An unknown id yields an empty string, never null.
                return "";
            }
        }

        public static void Add(Guid id, string value)
        {
            // The indexer adds or overwrites, so a repeated id replaces the earlier result.
            _sqlProcess[id] = value;
        }

        public static void Remove(Guid id)
        {
            _sqlProcess.Remove(id);

        }
    }
}
