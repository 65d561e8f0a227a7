namespace ZalvoRio
{
    partial class UC11adProfile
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ProfileListView = new System.Windows.Forms.DataGridView();
            this.colProfileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoDock = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHotPlug = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileListView)).BeginInit();
            this.SuspendLayout();
            // 
            // ProfileListView
            // 
            this.ProfileListView.AllowUserToAddRows = false;
            this.ProfileListView.AllowUserToDeleteRows = false;
            this.ProfileListView.AllowUserToResizeColumns = false;
            this.ProfileListView.AllowUserToResizeRows = false;
            this.ProfileListView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.ProfileListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProfileListView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.ProfileListView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProfileListView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ProfileListView.ColumnHeadersHeight = 30;
            this.ProfileListView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ProfileListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProfileName,
            this.colAutoDock,
            this.colHotPlug});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ProfileListView.DefaultCellStyle = dataGridViewCellStyle2;
            this.ProfileListView.EnableHeadersVisualStyles = false;
            this.ProfileListView.Location = new System.Drawing.Point(20, 27);
            this.ProfileListView.MultiSelect = false;
            this.ProfileListView.Name = "ProfileListView";
            this.ProfileListView.RowHeadersVisible = false;
            this.ProfileListView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ProfileListView.RowTemplate.Height = 35;
            this.ProfileListView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProfileListView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProfileListView.Size = new System.Drawing.Size(512, 320);
            this.ProfileListView.TabIndex = 0;
            this.ProfileListView.TabStop = false;
            this.ProfileListView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProfileListView_CellValueChanged);
            this.ProfileListView.CurrentCellDirtyStateChanged += new System.EventHandler(this.ProfileListView_CurrentCellDirtyStateChanged);
            // 
            // colProfileName
            // 
            this.colProfileName.HeaderText = "Profile";
            this.colProfileName.Name = "colProfileName";
            this.colProfileName.ReadOnly = true;
            this.colProfileName.Width = 272;
            // 
            // colAutoDock
            // 
            this.colAutoDock.HeaderText = "Auto dock";
            this.colAutoDock.Name = "colAutoDock";
            this.colAutoDock.Width = 120;
            // 
            // colHotPlug
            // 
            this.colHotPlug.HeaderText = "Hot plug";
            this.colHotPlug.Name = "colHotPlug";
            this.colHotPlug.Width = 120;
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = global::ZalvoRio.Properties.Resources.Btn;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnApply.Location = new System.Drawing.Point(400, 360);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(120, 36);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // UC11adProfile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.ProfileListView);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC11adProfile";
            this.Size = new System.Drawing.Size(556, 429);
            this.Load += new System.EventHandler(this.UC11adProfile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProfileListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView ProfileListView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProfileName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAutoDock;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colHotPlug;
        public System.Windows.Forms.Button btnApply;
    }
}
