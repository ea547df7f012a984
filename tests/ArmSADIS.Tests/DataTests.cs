/*
 * Checks the program's data paths against the site's databases: the news API's filter by
 * application, entity contexts of both models that save, follow navigation, change and delete
 * rows, the user API's answers for a right, wrong and disabled login, and the query helpers that
 * report errors as strings and return DataTables. Each test writes its own rows under Guid- or
 * random-based names, so tests that share the databases do not see each other's data.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>The program's data paths against the SQL Server stand-in that the site fixture starts.</summary>
    [Collection("Site")]
    public class DataTests
    {
        /// <summary>
        /// xUnit makes a new instance for every fact, so this registration runs before each test
        /// and before the first entity context that test builds.
        /// </summary>
        public DataTests()
        {
            EdmOnMono.EdmResources.Register();
        }

        [Fact]
        public void NewsApiListsOnlyTheApplicationsNews()
        {
            // The two rows differ only in C_APPLICATION (2 and 4) and in their Guid suffixes; the
            // answer for appId=2 must hold the first and not the second, so a list that ignores
            // the application fails here.
            string mine = "Новость оператора " + Guid.NewGuid(), other = "Новость куратора " + Guid.NewGuid();
            const string insert = "INSERT INTO D_NEWS (N_NEWS, TEXT_NEWS, C_APPLICATION, DATE_BEGIN, DATE_END, ENABLED) VALUES (@p0, N'Текст', @p1, GETDATE(), GETDATE(), 1)";
            Db.Scalar("SmetaDBConnectionString", insert, mine, 2);
            Db.Scalar("SmetaDBConnectionString", insert, other, 4);

            var browser = new Browser();
            browser.Get("api/news?appId=2");

            Assert.Equal(HttpStatusCode.OK, browser.Status);
            Assert.Contains(mine, browser.Html);
            Assert.DoesNotContain(other, browser.Html);
        }

        [Fact]
        public void ArmEntitiesSaveAndFollowNavigation()
        {
            // Eight hex characters make the zone name unique per run; the zone is never added on
            // its own but hangs off the region's navigation property, so AddObject of the region
            // takes the zone into the context with it.
            string zoneName = "Зона " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int regionId;
            using (var db = new ArmActiveEntities())
            {
                var zone = new S_CLIMAT_ZONE { N_CLIMAT_ZONE = zoneName, NAME_CLIMAT_ZONE = zoneName };
                var region = new S_REGION { N_REGION = "Район", COEF_SALARY = 1, COEF_REGION = 1, COEF_AREA = 1, C_OKRUG = 1, S_CLIMAT_ZONE = zone };
                db.S_REGION.AddObject(region);
                db.SaveChanges();
                // The key is read once SaveChanges has filled it; each later step opens a fresh
                // context and finds the row by this key, so every assertion reads from the
                // database, not from objects cached in the first context.
                regionId = region.C_REGION;
            }
            using (var db = new ArmActiveEntities())
            {
                var region = db.S_REGION.Single(r => r.C_REGION == regionId);
                // Reading the zone through region.S_CLIMAT_ZONE in a new context shows the foreign
                // key was written along with the region.
                Assert.Equal(zoneName, region.S_CLIMAT_ZONE.N_CLIMAT_ZONE);
                region.N_REGION = "Район изменен";
                db.SaveChanges();
            }
            using (var db = new ArmActiveEntities())
            {
                var region = db.S_REGION.Single(r => r.C_REGION == regionId);
                Assert.Equal("Район изменен", region.N_REGION);
                db.DeleteObject(region);
                db.SaveChanges();
                // Any runs a query after the delete's SaveChanges, so false means the row is gone
                // from the table.
                Assert.False(db.S_REGION.Any(r => r.C_REGION == regionId));
            }
        }

        [Fact]
        public void SmetaEntitiesSaveAndFollowNavigation()
        {
            string login = "ef" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var db = new SmetaDBEntities())
            {
                // PWD takes a fresh Guid; C_ROLE 2 is what the next context expects to reach
                // through the D_ROLE navigation.
                db.D_USER.AddObject(new D_USER { LOGIN = login, DISPLAY_NAME = "Пользователь", ENABLED = 1, C_ROLE = 2, PWD = Guid.NewGuid() });
                db.SaveChanges();
            }
            using (var db = new SmetaDBEntities())
            {
                var user = db.D_USER.Single(u => u.LOGIN == login);
                Assert.Equal(2, user.D_ROLE.C_ROLE);
                user.ENABLED = 0;
                db.SaveChanges();
            }
            using (var db = new SmetaDBEntities())
            {
                var user = db.D_USER.Single(u => u.LOGIN == login);
                // ENABLED was changed in the previous context, so 0 here proves the update was
                // saved.
                Assert.Equal(0, user.ENABLED);
                db.DeleteObject(user);
                db.SaveChanges();
                Assert.False(db.D_USER.Any(u => u.LOGIN == login));
            }
        }

        [Fact]
        public void UserApiAnswersUsersByTheirPassword()
        {
            string login = "api" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int userId = Db.AddUser(login, "secret", 4);
            var browser = new Browser();

            browser.Get("api/user?userName=architect&userPassword=Architect1");
            // The fixed account's answer is checked by its serialized JSON fields, not by parsing.
            Assert.Contains("\"UserIndex\":-1987", browser.Html);
            Assert.Contains("\"RoleName\":\"Administrator\"", browser.Html);

            browser.Get("api/user?userName=" + login + "&userPassword=secret");
            // The comma after the id makes the match exact: for userId 12 the text
            // "UserIndex":123, would not pass.
            Assert.Contains("\"UserIndex\":" + userId + ",", browser.Html);
            Assert.Contains("\"RoleName\":\"Kurator\"", browser.Html);

            browser.Get("api/user?userName=" + login + "&userPassword=wrong");
            // A wrong password gives the JSON literal null as the whole body, and so does a
            // disabled account below.
            Assert.Equal("null", browser.Html);

            string disabled = "off" + login;
            Db.AddUser(disabled, "secret", 4, false);
            browser.Get("api/user?userName=" + disabled + "&userPassword=secret");
            Assert.Equal("null", browser.Html);
        }

        [Fact]
        public void SpravAndDataQueriesReturnStoredRows()
        {
            // A random id between 100000 and 899999 keeps this options row apart from other tests;
            // an empty string from the helpers means no error.
            int userId = new Random().Next(100000, 900000);
            Assert.Equal("", QueriesSpravSql.InsertUserOptions(userId, 2, 50));
            DataTable options;
            Assert.Equal("", QueriesSpravSql.GetUserOptions(out options, userId));
            // Assert.Single fails unless exactly one options row exists for this user, and then
            // its GRID_ROW_COUNT must be the 50 just saved.
            Assert.Equal(50, Convert.ToInt32(Assert.Single(options.Rows.Cast<DataRow>())["GRID_ROW_COUNT"]));

            // SCOPE_IDENTITY in the same batch gives the new contractor's key, cast to int so the
            // helper can take it.
            var contractorId = Convert.ToInt32(Db.Scalar("SmetaWorkedConnectionString",
                "INSERT INTO D_CONTRACTOR (N_CONTRACTOR, UNIQUE_VALUE, GENERATED_USER_ID) VALUES (N'ООО Дорстрой', NEWID(), 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            DataTable contractor;
#pragma warning disable 618
            Assert.Equal("", QueriesDataSql.Get_Contractor(contractorId, out contractor, ConnectionMode.Work));
#pragma warning restore 618
            Assert.Equal("ООО Дорстрой", contractor.Rows[0]["N_CONTRACTOR"]);
        }
    }
}
