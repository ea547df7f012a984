/*
 * Serves news items for one application over a web API. Get(string appId) calls the stored
 * procedure PROC_SEARCH_NEWS with the numeric application id and a one-space search text. It maps
 * each returned row to a New holding the begin date, title and text, and returns the whole list.
 * The other actions return a constant or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web.Configuration;
using System.Web.Http;
using System.Web.UI;

namespace ArmSADIS.Api
{
    public class New
    {
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
namespace ArmSADIS.Api
{
    public class NewsController : ApiController
    {
        // GET api/<controller>
        public IEnumerable<New> Get(string appId)
        {
            // Adds a CORS header allowing any origin, so browser scripts served from other sites
            // can read this response.
            System.Web.HttpContext.Current.Response.AppendHeader("Access-Control-Allow-Origin", "*");            
            
            List<New> list = new List<New>();
            using (SqlConnection cn = new SqlConnection(WebConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand("PROC_SEARCH_NEWS", cn) { CommandType = System.Data.CommandType.StoredProcedure })
                {
                    cn.Open();
                    // Convert.ToInt32 turns a null appId into 0 and throws FormatException on text
                    // such as "abc", before any row is read.
                    cmd.Parameters.AddWithValue("APP_ID", Convert.ToInt32(appId));
                    cmd.Parameters.AddWithValue("SEARCH", " ");
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Convert.ToDateTime throws on a DBNull DATE_BEGIN, while ToString
                            // turns a DBNull text or name into an empty string.
                            list.Add(new New()
                            {
                                Date = Convert.ToDateTime(dr["DATE_BEGIN"]),
                                Text = dr["TEXT_NEWS"].ToString(),
                                Name = dr["N_NEWS"].ToString()
                            });
                        }

                    }
                }
            }
            return list;
        }

        // GET api/<controller>/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/<controller>
        public void Post([FromBody]string value)
        {
        }

        // PUT api/<controller>/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/<controller>/5
        public void Delete(int id)
        {
        }
    }
}
