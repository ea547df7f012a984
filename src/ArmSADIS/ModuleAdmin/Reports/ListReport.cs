// Base of the list reports xrUserList, xrOperatorList and AdminNewsReport (their classes were not in the tree): xrKuratorList's layout over the columns given.
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ArmSADIS.ModuleAdmin.Reports
{
    /// <summary>
    /// Landscape list like xrKuratorList: the title, a header row of captions on each page, one bordered
    /// detail row per record of the data member, and a footer with the date and "Страница N из M".
    /// The data set is filled by the adapter when the document is created.
    /// </summary>
    public class ListReport : XtraReport
    {
        private const float Width = 969f;

        /// <summary>The user list columns of the directories (the same as xrKuratorList's).</summary>
        protected static readonly (string Caption, string Field, double Weight, string Format)[] UserColumns =
        {
            ("Логин", "LOGIN", 0.285, null), ("Отображаемое имя", "DISPLAY_NAME", 0.479, null), ("Фамилия", "NAME1", 0.299, null),
            ("Имя", "NAME2", 0.336, null), ("Отчество", "NAME3", 0.4, null), ("Отдел", "DEPARTMENT", 0.4, null),
            ("Должность", "POST", 0.4, null), ("Телефон", "PHONE", 0.261, null), ("Доступ", "ACCESS", 0.139, null)
        };

        protected ListReport(string title, string member, IDataAdapter adapter, params (string Caption, string Field, double Weight, string Format)[] columns)
        {
            var font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            StyleSheet.AddRange(new[]
            {
                new XRControlStyle { Name = "Title", Font = new Font("Arial", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 204), Borders = BorderSide.None },
                new XRControlStyle { Name = "DataField", Font = font, Borders = BorderSide.All, Padding = new PaddingInfo(2, 2, 0, 0, 100f) },
                new XRControlStyle { Name = "PageInfo", Font = font, Borders = BorderSide.None }
            });
            var header = new XRTableRow();
            var detail = new XRTableRow();
            foreach (var column in columns)
            {
                header.Cells.Add(new XRTableCell { Text = column.Caption, Weight = column.Weight, StyleName = "DataField", TextAlignment = TextAlignment.MiddleCenter });
                var cell = new XRTableCell { Weight = column.Weight, StyleName = "DataField", Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom };
                cell.StylePriority.UseBorders = false;
                cell.DataBindings.Add(new XRBinding("Text", null, member + "." + column.Field, column.Format));
                detail.Cells.Add(cell);
            }
            Bands.AddRange(new Band[]
            {
                new TopMarginBand { HeightF = 43f },
                new ReportHeaderBand { HeightF = 32f, Controls = { new XRLabel { Text = title, StyleName = "Title", TextAlignment = TextAlignment.MiddleCenter, LocationFloat = new PointFloat(6f, 0f), SizeF = new SizeF(Width, 32f) } } },
                new PageHeaderBand { HeightF = 20f, Controls = { new XRTable { LocationFloat = new PointFloat(6f, 0f), SizeF = new SizeF(Width, 20f), Rows = { header } } } },
                new DetailBand { HeightF = 25f, TextAlignment = TextAlignment.TopLeft, Controls = { new XRTable { LocationFloat = new PointFloat(6f, 0f), SizeF = new SizeF(Width, 25f), Rows = { detail } } } },
                new PageFooterBand
                {
                    HeightF = 29f,
                    Controls =
                    {
                        new XRLabel { Text = "Сформировано ПМ САДиС - Администратор. ", StyleName = "PageInfo", LocationFloat = new PointFloat(6f, 6f), SizeF = new SizeF(270.8f, 23f), Padding = new PaddingInfo(2, 2, 0, 0, 100f) },
                        new XRPageInfo { PageInfo = PageInfo.DateTime, StyleName = "PageInfo", LocationFloat = new PointFloat(276.8f, 6f), SizeF = new SizeF(167.2f, 23f) },
                        new XRPageInfo { Format = "Страница {0} из {1}", StyleName = "PageInfo", TextAlignment = TextAlignment.TopRight, LocationFloat = new PointFloat(456f, 6f), SizeF = new SizeF(519f, 23f) }
                    }
                },
                new BottomMarginBand { HeightF = 61f }
            });
            DataSource = new DataSet();
            DataMember = member;
            DataAdapter = adapter;
            Landscape = true;
            Margins = new Margins(58, 57, 43, 61);
            PageWidth = 1100;
            PageHeight = 850;
        }

        /// <summary>An adapter over SmetaDB that fills the table named member.</summary>
        protected static IDataAdapter Adapter(string member, string sql, params SqlParameter[] parameters)
        {
            var command = new SqlCommand(sql, new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString));
            command.Parameters.AddRange(parameters);
            var adapter = new SqlDataAdapter(command);
            adapter.TableMappings.Add("Table", member);
            return adapter;
        }

        /// <summary>The users of a role, with the access column as xrKuratorList prints it.</summary>
        protected static IDataAdapter UserAdapter(int role)
        {
            return Adapter("D_USER", "SELECT LOGIN, DISPLAY_NAME, NAME1, NAME2, NAME3, DEPARTMENT, POST, PHONE, CASE WHEN ENABLED = 0 THEN N'Нет' ELSE N'Есть' END AS ACCESS " +
                "FROM D_USER WHERE C_ROLE = @C_ROLE ORDER BY LOGIN", new SqlParameter("@C_ROLE", role));
        }
    }
}
