using System;
using System.Windows.Forms;
using NBear.Data.Facade;
using NBear.Common;
using System.Data.Common;

namespace Sample4
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnLoadGroupsOfUser_Click(object sender, EventArgs e)
        {
            //Load User 1 & its groups
            textBox1.Text = string.Empty;
            // Type arguments: the one entity, its select type, the relation table and the view
            // SelectMany returns. "UserID" names the link column in UserGroup.
            OneToMany<User, User, UserGroup, vGroupOfUser> u2gOneToMany1 = new OneToMany<User, User, UserGroup, vGroupOfUser>("UserID");

            // Loads user 1. Later inserts and selects on this object apply to that user.
            u2gOneToMany1.LoadOne("[ID] = @ID", 1);

            //one-self mode (select from one type class)
            textBox1.Text += SerializeHelper.Serialize(u2gOneToMany1.EntitySelectTypeOne);
            // Separator between the user and its related rows.
            textBox1.Text += "\r\n----\r\n";

            //one-many relations mode, select will select relation entity
            textBox1.Text += SerializeHelper.SerializeArray(u2gOneToMany1.SelectMany(null, null));
        }

        private void btnAddUsersToGroup_Click(object sender, EventArgs e)
        {
            //Load Group 2 & its users
            textBox1.Text = string.Empty;
            OneToMany<Group, Group, UserGroup, vUserInGroup> u2gOneToMany2 = new OneToMany<Group, Group, UserGroup, vUserInGroup>("GroupID");

            u2gOneToMany2.LoadOne("[ID] = @ID", 2);

            // Restricting the view to ID 2 tells whether user 2 is already in group 2.
            vUserInGroup[] v2gs = u2gOneToMany2.SelectMany("[ID] = @ID", null, 2);

            // Inserting only when absent keeps repeated clicks from adding duplicate UserGroup
            // rows.
            if (v2gs.Length == 0)
            {
                UserGroup u2g = u2gOneToMany2.CreateNewRelationEntity();
                // Only UserID is set here. The group side is left to the loaded group 2.
                u2g.UserID = 2;

                //Add user 2 to the group
                u2gOneToMany2.InsertMany(u2g);
            }

            //one-self mode (select from one type class)
            textBox1.Text += SerializeHelper.Serialize(u2gOneToMany2.EntitySelectTypeOne);
            textBox1.Text += "\r\n----\r\n";

            //one-many relations mode, select will select relation entity
            textBox1.Text += SerializeHelper.SerializeArray(u2gOneToMany2.SelectMany(null, null));
        }

        private void btnLoadPermissionsOfUser_Click(object sender, EventArgs e)
        {
            //Load User 1
            textBox1.Text = string.Empty;
            OneToMany<User, User, PermissionOfUser, vPermissionOfUser> u2pOneToMany = new OneToMany<User, User, PermissionOfUser, vPermissionOfUser>("UserID");

            u2pOneToMany.LoadOne("[ID] = @ID", 1);

            //one-self mode (select from one type class)
            textBox1.Text += SerializeHelper.Serialize(u2pOneToMany.EntitySelectTypeOne);
            textBox1.Text += "\r\n----\r\n";

            //one-many relations mode, select will select relation entity
            textBox1.Text += SerializeHelper.SerializeArray(u2pOneToMany.SelectMany(null, null));
        }

        private void btnTestAll_Click(object sender, EventArgs e)
        {
            textBox1.Text = string.Empty;
            //Test TransactionOneToMany

            User user1 = DefaultGateway.Create<User>();

            user1.Name = "New User";
            user1.Age = 18;
            DefaultGateway.Insert<User>(user1, "ID");

            OneToMany<User, User, UserGroup, vGroupOfUser> u2gOneToMany1 = new OneToMany<User, User, UserGroup, vGroupOfUser>("UserID");

            // Loads the user just inserted by the ID that Insert set, as other users may share its name.
            u2gOneToMany1.LoadOne("[ID] = @ID", user1.ID);

            UserGroup u2g = u2gOneToMany1.CreateNewRelationEntity();
            u2g.GroupID = 1;
            u2gOneToMany1.InsertMany(u2g);

            OneToMany<User, User, PermissionOfUser, vPermissionOfUser> u2pOneToMany = new OneToMany<User, User, PermissionOfUser, vPermissionOfUser>("UserID");
            // Loading by the ID from the first relation keeps both relations on the same user.
            u2pOneToMany.LoadOne("[ID] = @ID", u2gOneToMany1.EntityCreateTypeOne.ID);

            PermissionOfUser user2perm = u2pOneToMany.CreateNewRelationEntity();

            // One entity is reused. Each InsertMany writes a row with the PermissionID set at that
            // moment, which gives two rows.
            user2perm.PermissionID = 8;
            u2pOneToMany.InsertMany(user2perm);

            user2perm.PermissionID = 10;
            u2pOneToMany.InsertMany(user2perm);

            //one-self mode (select from one type class)
            textBox1.Text += SerializeHelper.Serialize(u2pOneToMany.EntitySelectTypeOne);
            textBox1.Text += "\r\n----\r\n";

            //one-many relations mode, select will select relation entity
            textBox1.Text += SerializeHelper.SerializeArray(u2pOneToMany.SelectMany(null, null));

            // Both deletes share this transaction, so the user and its links go together or not at
            // all.
            DbTransaction t1 = DefaultGateway.BeginTransaction();

            try
            {
                // Group links are removed before the user row.
                u2gOneToMany1.DeleteMany(null, t1);

                u2pOneToMany.DeleteOne(true, t1);

                t1.Commit();
            }
            catch
            {
                t1.Rollback();
                // Rethrow after rollback so the failure still reaches the caller.
                throw;
            }
            finally
            {
                // Runs after a commit and after a rollback alike.
                DefaultGateway.CloseTransaction(t1);
            }
        }
    }
}
