/*
 * Drives Form1 through its private buttons and text box, then checks the text it shows and the
 * rows left in the database named by the Sample4 connection string. xUnit builds a new instance
 * for each test, so the constructor rebuilds the database from Schema.sql and shows a fresh form
 * every time, and Dispose closes it. Click returns the entity's XML and its related rows' XML, Ids
 * reads each related row's ID, and Query works on the database directly.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Sample4.Tests
{
    /// <summary>
    /// Clicks Form1's buttons on a database made fresh from Schema.sql, and reads textBox1 and the database.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Sample4"];
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Deleting the file named by Data Source makes each test start from an empty database
            // before the schema is created again.
            File.Delete(new DbConnectionStringBuilder { ConnectionString = setting.ConnectionString }["Data Source"].ToString());
            // Schema.sql is read from the working directory and sent as one command.
            Query(File.ReadAllText("Schema.sql"));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void LoadGroupsOfUserShowsUser1AndItsGroups()
        {
            string[] parts = Click("btnLoadGroupsOfUser");

            Assert.Equal("1", XElement.Parse(parts[0]).Element("ID").Value);
            Assert.Equal(new[] { "1", "2" }, Ids(parts[1], "vGroupOfUser"));
        }

        [Fact]
        public void AddUsersToGroupAddsUser2ToGroup2Once()
        {
            string[] parts = Click("btnAddUsersToGroup");

            Assert.Equal("2", XElement.Parse(parts[0]).Element("ID").Value);
            Assert.Equal(new[] { "1", "2" }, Ids(parts[1], "vUserInGroup"));

            Click("btnAddUsersToGroup");
            // Clicking a second time must not add the same user to the same group again, so
            // exactly one UserGroup row remains.
            Assert.Equal(1L, Query("SELECT COUNT(*) FROM [UserGroup] WHERE [UserID] = 2 AND [GroupID] = 2"));
        }

        [Fact]
        public void LoadPermissionsOfUserShowsUser1AndItsPermissions()
        {
            string[] parts = Click("btnLoadPermissionsOfUser");

            Assert.Equal("1", XElement.Parse(parts[0]).Element("ID").Value);
            Assert.Equal(new[] { "2", "3" }, Ids(parts[1], "vPermissionOfUser"));
        }

        [Fact]
        public void TestAllShowsNewUserWithPermissionsThenDeletesItAndItsLinks()
        {
            // A "New User" left over from an earlier click must stay; each click deletes only its own.
            Query("INSERT INTO [User] ([Name], [Age]) VALUES ('New User', 18)");
            for (int click = 0; click < 2; click++)
            {
                string[] parts = Click("btnTestAll");

                Assert.Equal("New User", XElement.Parse(parts[0]).Element("Name").Value);
                Assert.Equal(new[] { "8", "10" }, Ids(parts[1], "vPermissionOfUser"));
            }
            // Each click inserts its own New User and deletes it with its links, so every count
            // ends as it was before the clicks, and the row kept is the one inserted first, with
            // ID 3.
            Assert.Equal(3L, Query("SELECT COUNT(*) FROM [User]"));
            Assert.Equal(3L, Query("SELECT [ID] FROM [User] WHERE [Name] = 'New User'"));
            Assert.Equal(3L, Query("SELECT COUNT(*) FROM [UserGroup]"));
            Assert.Equal(3L, Query("SELECT COUNT(*) FROM [PermissionOfUser]"));
        }

        [Fact]
        public void TestAllRollsBackTheLinksWhenTheUserCannotBeDeleted()
        {
            // The trigger makes every DELETE on User fail, so the user delete throws out of
            // PerformClick; the new user's one group link and two permission links still being
            // present shows the link deletes were rolled back with it.
            Query("CREATE TRIGGER [KeepUsers] BEFORE DELETE ON [User] BEGIN SELECT RAISE(ABORT, 'kept'); END");

            Assert.ThrowsAny<DbException>(() => Click("btnTestAll"));

            Assert.Equal(1L, Query("SELECT COUNT(*) FROM [vGroupOfUser] g JOIN [User] u ON u.[ID] = g.[UserID] WHERE u.[Name] = 'New User'"));
            Assert.Equal(2L, Query("SELECT COUNT(*) FROM [vPermissionOfUser] p JOIN [User] u ON u.[ID] = p.[UserID] WHERE u.[Name] = 'New User'"));
        }

        // Clicks the button and returns textBox1's two parts: the one entity and its related rows.
        private string[] Click(string button)
        {
            Field<Button>(button).PerformClick();
            // StringSplitOptions.None keeps empty parts; text with no separator gives one part,
            // and reading parts[1] then throws.
            return Field<TextBox>("textBox1").Text.Split(new[] { "\r\n----\r\n" }, StringSplitOptions.None);
        }

        private T Field<T>(string name)
        {
            // A wrong name makes GetField return null, and GetValue then throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static string[] Ids(string xml, string element)
        {
            return XElement.Parse(xml).Elements(element).Select(e => e.Element("ID").Value).ToArray();
        }

        private object Query(string sql)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                connection.ConnectionString = setting.ConnectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // ExecuteScalar gives the first column of the first row; COUNT and integer IDs
                    // come back as Int64, so the asserts compare with long literals such as 1L,
                    // which a boxed int would not equal.
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
