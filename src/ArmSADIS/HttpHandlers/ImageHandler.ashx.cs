/*
 * Sends a file stored in the database for the message given by the messageId query value. The
 * handler finds the D_MESSAGE_FILES row with that MESSAGE_ID and writes its FILE_CONTENT bytes to
 * the response, using FILE_EXP as the content type.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI.WebControls;

namespace ArmSADIS.HttpHandlers
{
    #region Класс: ImageHander
    /// <summary>
    /// Класс для загрузки файлов из таблицы
    /// </summary>
    public class ImageHandler : IHttpHandler
    {
        #region Методы: IHttpHander
        #region void ProcessRequest(HttpContext context)
        /// <summary>
        /// Обработка запроса
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // The request and response are taken from HttpContext.Current rather than the context
            // parameter.
            var response = HttpContext.Current.Response;
            var request = HttpContext.Current.Request;
            var messageId = request.QueryString["messageId"];

            using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ArmSupportConnectionString"].ConnectionString))
            {
                var query = "SELECT*FROM D_MESSAGE_FILES WHERE MESSAGE_ID=@MESSAGE_ID";
                using(var cmd = new SqlCommand(query, conn))
                {
                    // Guid.Parse throws when messageId is missing or not a GUID, so such requests
                    // fail before the query runs.
                    cmd.Parameters.Add("@MESSAGE_ID", SqlDbType.UniqueIdentifier).Value = Guid.Parse(messageId);
                    conn.Open();
                    using(var dr = cmd.ExecuteReader())
                    {
                        // Only the first matching row is sent; when no row matches, nothing is
                        // written.
                        if (dr.Read())
                        {
                            // Clearing drops any buffered output, so the response holds only the
                            // file bytes.
                            response.Clear();
                            response.ContentType = (string)dr["FILE_EXP"];
                            response.BinaryWrite((byte[])dr["FILE_CONTENT"]);
                            response.Flush();
                        }
                    }
                }
                
            }
        }
        #endregion

        #region bool IsReusable
        /// <summary>
        /// Получает значение, указывающее, возможно ли повторное использование экземпляра класса IHttpHandler
        /// </summary>
        public bool IsReusable
        {
            // Returning false makes ASP.NET create a new handler instance for each request.
            get { return false; }
        }
        #endregion
        #endregion
    }
    #endregion
}
