/*
 * Lists the uploaded files for the current user's contractor in a grid and starts a download for
 * the chosen row. On first load, the contractor id is looked up. GetObjectList then scans the
 * upload folder and keeps only the files whose road code is in the list that GetValideRoadList
 * reads from the database. The resulting table is stored in Session["TempOjectList"]. Each
 * postback rebinds the grid from that session table, so the row index sent by the download
 * callback points into that stored table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using System.Configuration;
using ArmSADIS.Classes;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Web.Configuration;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleUser
{
    public partial class GetFiles : System.Web.UI.Page
    {
        /// <summary>
        /// Загрузка страницы
        /// </summary>
        /// <param name="sender">источник</param>
        /// <param name="e">апраметры обработчика</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                Session["LocalDownloadFileFrom"] = "GetFiles";

                    int generalContractId;
                    // A database error sends the user to the error page; otherwise
                    // generalContractId receives the contractor of the user held in
                    // CurrentUserIndex.
                    ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(Convert.ToInt32(Session["CurrentUserIndex"]), out generalContractId), ExceptionAction.eaErrorPage);

                    // When the id is -1, no file list is built and the grid stays unbound.
                    if (generalContractId != -1)
                    {
                        GetObjectList(generalContractId);

                        grid.DataSource = Session["TempOjectList"];
                        grid.DataBind();
                    }
            }

            else
            {

                // Postbacks rebind from the session table instead of rescanning the folder; the
                // value is null if the scan failed.
                grid.DataSource = Session["TempOjectList"];
                grid.DataBind();
            }
        }

        /// <summary>
        /// Обработка нажатия кнопки скачивания
        /// </summary>
        /// <param name="source">источник</param>
        /// <param name="e">параметы обработчика</param>
        protected void OnDownloadClick(Object source, DevExpress.Web.ASPxCallback.CallbackEventArgs e)
        {
            // The callback parameter is a visible row index in the grid, which GetRowValues uses
            // to read that row's Link column.
            int index = Convert.ToInt32(e.Parameter);

            string link = grid.GetRowValues(index, "Link").ToString();

            // The link is URL-encoded so that its slashes stay inside the single ID query value;
            // RedirectOnCallback performs the navigation from within a callback request.
            DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback("LoadPage.aspx?ID=" + HttpUtility.UrlEncode(link));
        }


        protected void GetObjectList(int contractorId)
        {
            List<string> roadList;




            // If the procedure returns no rows, roadList is null. The Contains call below then
            // throws inside the per-file try, so no file is added.
            GetValideRoadList(contractorId, out roadList);

            System.Data.DataTable tempTable = new System.Data.DataTable("ExchangeFolder");

            tempTable.Columns.Add("Id", typeof(int));
            tempTable.Columns.Add("Year", typeof(int));
            tempTable.Columns.Add("Filename", typeof(string));
            tempTable.Columns.Add("Link", typeof(string));
            tempTable.Columns.Add("BegKm", typeof(double));
            tempTable.Columns.Add("EndKm", typeof(double));
            tempTable.Columns.Add("RoadTitle", typeof(string));

            try
            {

                // Searches every subfolder of the upload folder, mapped to a physical path, and
                // matches files of any extension.
                Array files = Directory.GetFiles(Server.MapPath(ConfigurationManager.AppSettings["UploadBaseURL"]), "*.*", SearchOption.AllDirectories);

                // Display all the files.      
                int i = 1;
                string[] splittedName;
                foreach (string file in files)
                {

                    try
                    {
                        // Both separators are handled, so a path ending in "A\2021\b.pdf" gives
                        // the last three segments "A", "2021" and "b.pdf".
                        splittedName = file.Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries).ToArray();

                        // The third segment from the end is the folder describing the road. A path
                        // with fewer than three segments throws here and skips the file.
                        RoadInfoFromPath labelInfo = new RoadInfoFromPath(splittedName[splittedName.Length - 3]);

                        RoadInfoFromFile fileInfo = new RoadInfoFromFile(splittedName[splittedName.Length - 1]);

                        object[] arrObj = new object[7];

                        arrObj[0] = i;
                        // The second segment from the end goes into the int Year column; Rows.Add
                        // converts it, so a non-numeric folder name throws and skips the file.
                        arrObj[1] = splittedName[splittedName.Length - 2];
                        arrObj[2] = splittedName[splittedName.Length - 1];
                        // For the example above, the link is the UploadBaseURL value followed by
                        // "/A/2021/b.pdf".
                        arrObj[3] = ConfigurationManager.AppSettings["UploadBaseURL"] + "/" + splittedName[splittedName.Length - 3] + "/" + arrObj[1] + "/" + arrObj[2];
                        arrObj[4] = fileInfo.GetBegKm();
                        arrObj[5] = fileInfo.GetEndKm();
                        arrObj[6] = labelInfo.GetRoadCode() + ". Наименование: "
                                                                   + labelInfo.GetRoadName() + ". Участок: "
                                                                   + labelInfo.GetBegKm() + "-" + labelInfo.GetEndKm() + ". Тип: "
                                                                   + labelInfo.GetRoadType();

                        // Only files whose road code is in the list are kept; i grows only for
                        // added rows, so Id values run from 1 to the number of rows.
                        if (roadList.Contains(labelInfo.GetRoadCode()))
                        {

                            tempTable.Rows.Add(arrObj);
                            i++;

                        }


                    }
                    catch (Exception)
                    {

                    }
                }

                Session["TempOjectList"] = tempTable;
            }
            catch (Exception)
            {
                // Any failure of the folder scan, such as a missing folder, leaves the grid with
                // no data source.
                Session["TempOjectList"] = null;
            }
        }

        protected void GetValideRoadList(int contractorId, out List<string> roadList)
        {

            string connectionStrings = WebConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString;

            System.Data.DataTable dataTableObject = new System.Data.DataTable();

            List<string> tempRoadList = new List<string>();


            using (SqlConnection contrs = new SqlConnection(connectionStrings))
            {

                // The stored procedure's name is read from the ResourceQueryes resources.
                SqlDataAdapter adapter = new SqlDataAdapter(Resources.ResourceQueryes.LoadRoadListOnContractorId, contrs);

                adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                adapter.SelectCommand.Parameters.Add(new SqlParameter("@ContractorId", SqlDbType.Int));

                adapter.SelectCommand.Parameters["@ContractorId"].Value = contractorId;

                // Fill opens and closes the connection by itself.
                adapter.Fill(dataTableObject);

                if (dataTableObject.Rows.Count > 0)
                {

                    // Only the first column of each returned row is taken as a road code,
                    // converted to a string.
                    tempRoadList.AddRange(dataTableObject.Rows.Cast<DataRow>().Select(row => Convert.ToString(row[0])));

                    roadList = tempRoadList;
                }

                else
                {
                    roadList = null;
                }

            }



        }
    }
}
