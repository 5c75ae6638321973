namespace Sample4
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoadGroupsOfUser = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnAddUsersToGroup = new System.Windows.Forms.Button();
            this.btnLoadPermissionsOfUser = new System.Windows.Forms.Button();
            this.btnTestAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoadGroupsOfUser
            // 
            this.btnLoadGroupsOfUser.Location = new System.Drawing.Point(12, 11);
            this.btnLoadGroupsOfUser.Name = "btnLoadGroupsOfUser";
            this.btnLoadGroupsOfUser.Size = new System.Drawing.Size(125, 23);
            this.btnLoadGroupsOfUser.TabIndex = 0;
            this.btnLoadGroupsOfUser.Text = "Load Groups Of User";
            this.btnLoadGroupsOfUser.UseVisualStyleBackColor = true;
            this.btnLoadGroupsOfUser.Click += new System.EventHandler(this.btnLoadGroupsOfUser_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 40);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(768, 514);
            this.textBox1.TabIndex = 1;
            // 
            // btnAddUsersToGroup
            // 
            this.btnAddUsersToGroup.Location = new System.Drawing.Point(143, 11);
            this.btnAddUsersToGroup.Name = "btnAddUsersToGroup";
            this.btnAddUsersToGroup.Size = new System.Drawing.Size(125, 23);
            this.btnAddUsersToGroup.TabIndex = 2;
            this.btnAddUsersToGroup.Text = "Add Users To Group";
            this.btnAddUsersToGroup.UseVisualStyleBackColor = true;
            this.btnAddUsersToGroup.Click += new System.EventHandler(this.btnAddUsersToGroup_Click);
            // 
            // btnLoadPermissionsOfUser
            // 
            this.btnLoadPermissionsOfUser.Location = new System.Drawing.Point(274, 11);
            this.btnLoadPermissionsOfUser.Name = "btnLoadPermissionsOfUser";
            this.btnLoadPermissionsOfUser.Size = new System.Drawing.Size(140, 23);
            this.btnLoadPermissionsOfUser.TabIndex = 3;
            this.btnLoadPermissionsOfUser.Text = "Load Permissions Of User";
            this.btnLoadPermissionsOfUser.UseVisualStyleBackColor = true;
            this.btnLoadPermissionsOfUser.Click += new System.EventHandler(this.btnLoadPermissionsOfUser_Click);
            // 
            // btnTestAll
            // 
            this.btnTestAll.Location = new System.Drawing.Point(420, 11);
            this.btnTestAll.Name = "btnTestAll";
            this.btnTestAll.Size = new System.Drawing.Size(360, 23);
            this.btnTestAll.TabIndex = 4;
            this.btnTestAll.Text = "Add New User, Add To Group, Add Permissions, Delete Added User";
            this.btnTestAll.UseVisualStyleBackColor = true;
            this.btnTestAll.Click += new System.EventHandler(this.btnTestAll_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.btnTestAll);
            this.Controls.Add(this.btnLoadPermissionsOfUser);
            this.Controls.Add(this.btnAddUsersToGroup);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnLoadGroupsOfUser);
            this.Name = "Form1";
            this.Text = "Talroren Sample4 - OneToMany";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnLoadGroupsOfUser;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnAddUsersToGroup;
        private System.Windows.Forms.Button btnLoadPermissionsOfUser;
        private System.Windows.Forms.Button btnTestAll;
    }
}
