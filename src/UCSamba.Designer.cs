namespace ZalvoRio
{
    partial class UCSamba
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labEntryName = new System.Windows.Forms.Label();
            this.txtEntryName = new System.Windows.Forms.TextBox();
            this.labWorkgroup = new System.Windows.Forms.Label();
            this.txtWorkgroup = new System.Windows.Forms.TextBox();
            this.labAccessLevel = new System.Windows.Forms.Label();
            this.cbAccessLevel = new System.Windows.Forms.ComboBox();
            this.labUsers = new System.Windows.Forms.Label();
            this.cbUsers = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labEntryName
            // 
            this.labEntryName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labEntryName.Location = new System.Drawing.Point(40, 40);
            this.labEntryName.Name = "labEntryName";
            this.labEntryName.Size = new System.Drawing.Size(180, 30);
            this.labEntryName.TabIndex = 0;
            this.labEntryName.Text = "Entry name";
            this.labEntryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEntryName
            // 
            this.txtEntryName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtEntryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEntryName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtEntryName.Location = new System.Drawing.Point(230, 40);
            this.txtEntryName.Name = "txtEntryName";
            this.txtEntryName.Size = new System.Drawing.Size(280, 29);
            this.txtEntryName.TabIndex = 1;
            // 
            // labWorkgroup
            // 
            this.labWorkgroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labWorkgroup.Location = new System.Drawing.Point(40, 90);
            this.labWorkgroup.Name = "labWorkgroup";
            this.labWorkgroup.Size = new System.Drawing.Size(180, 30);
            this.labWorkgroup.TabIndex = 2;
            this.labWorkgroup.Text = "Workgroup";
            this.labWorkgroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWorkgroup
            // 
            this.txtWorkgroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtWorkgroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkgroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtWorkgroup.Location = new System.Drawing.Point(230, 90);
            this.txtWorkgroup.Name = "txtWorkgroup";
            this.txtWorkgroup.Size = new System.Drawing.Size(280, 29);
            this.txtWorkgroup.TabIndex = 3;
            // 
            // labAccessLevel
            // 
            this.labAccessLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labAccessLevel.Location = new System.Drawing.Point(40, 140);
            this.labAccessLevel.Name = "labAccessLevel";
            this.labAccessLevel.Size = new System.Drawing.Size(180, 30);
            this.labAccessLevel.TabIndex = 4;
            this.labAccessLevel.Text = "Access level";
            this.labAccessLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAccessLevel
            // 
            this.cbAccessLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cbAccessLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccessLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAccessLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.cbAccessLevel.Items.AddRange(new object[] {
            "Read only",
            "Read/Write"});
            this.cbAccessLevel.Location = new System.Drawing.Point(230, 140);
            this.cbAccessLevel.Name = "cbAccessLevel";
            this.cbAccessLevel.Size = new System.Drawing.Size(280, 29);
            this.cbAccessLevel.TabIndex = 5;
            // 
            // labUsers
            // 
            this.labUsers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labUsers.Location = new System.Drawing.Point(40, 190);
            this.labUsers.Name = "labUsers";
            this.labUsers.Size = new System.Drawing.Size(180, 30);
            this.labUsers.TabIndex = 6;
            this.labUsers.Text = "Users";
            this.labUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUsers
            // 
            this.cbUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cbUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUsers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.cbUsers.Items.AddRange(new object[] {
            "Guest",
            "Users"});
            this.cbUsers.Location = new System.Drawing.Point(230, 190);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Size = new System.Drawing.Size(280, 29);
            this.cbUsers.TabIndex = 7;
            // 
            // UCSamba
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.labEntryName);
            this.Controls.Add(this.txtEntryName);
            this.Controls.Add(this.labWorkgroup);
            this.Controls.Add(this.txtWorkgroup);
            this.Controls.Add(this.labAccessLevel);
            this.Controls.Add(this.cbAccessLevel);
            this.Controls.Add(this.labUsers);
            this.Controls.Add(this.cbUsers);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSamba";
            this.Size = new System.Drawing.Size(556, 429);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labEntryName;
        public System.Windows.Forms.TextBox txtEntryName;
        private System.Windows.Forms.Label labWorkgroup;
        public System.Windows.Forms.TextBox txtWorkgroup;
        private System.Windows.Forms.Label labAccessLevel;
        public System.Windows.Forms.ComboBox cbAccessLevel;
        private System.Windows.Forms.Label labUsers;
        public System.Windows.Forms.ComboBox cbUsers;
    }
}
