namespace ZalvoRio
{
    partial class UCAbout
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
            this.labAppVersion = new System.Windows.Forms.Label();
            this.labAppVersionValue = new System.Windows.Forms.Label();
            this.labFwVersion = new System.Windows.Forms.Label();
            this.labFwVersionValue = new System.Windows.Forms.Label();
            this.labUpdateStatus = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labAppVersion
            // 
            this.labAppVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labAppVersion.Location = new System.Drawing.Point(40, 40);
            this.labAppVersion.Name = "labAppVersion";
            this.labAppVersion.Size = new System.Drawing.Size(220, 30);
            this.labAppVersion.TabIndex = 0;
            this.labAppVersion.Text = "App version";
            this.labAppVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAppVersionValue
            // 
            this.labAppVersionValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labAppVersionValue.Location = new System.Drawing.Point(280, 40);
            this.labAppVersionValue.Name = "labAppVersionValue";
            this.labAppVersionValue.Size = new System.Drawing.Size(240, 30);
            this.labAppVersionValue.TabIndex = 1;
            this.labAppVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFwVersion
            // 
            this.labFwVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labFwVersion.Location = new System.Drawing.Point(40, 90);
            this.labFwVersion.Name = "labFwVersion";
            this.labFwVersion.Size = new System.Drawing.Size(220, 30);
            this.labFwVersion.TabIndex = 2;
            this.labFwVersion.Text = "Firmware version";
            this.labFwVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labFwVersionValue
            // 
            this.labFwVersionValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labFwVersionValue.Location = new System.Drawing.Point(280, 90);
            this.labFwVersionValue.Name = "labFwVersionValue";
            this.labFwVersionValue.Size = new System.Drawing.Size(240, 30);
            this.labFwVersionValue.TabIndex = 3;
            this.labFwVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labUpdateStatus
            // 
            this.labUpdateStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labUpdateStatus.Location = new System.Drawing.Point(40, 300);
            this.labUpdateStatus.Name = "labUpdateStatus";
            this.labUpdateStatus.Size = new System.Drawing.Size(480, 30);
            this.labUpdateStatus.TabIndex = 4;
            this.labUpdateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = global::ZalvoRio.Properties.Resources.Btn;
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnUpdate.Location = new System.Drawing.Point(40, 250);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(120, 36);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // UCAbout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.labAppVersion);
            this.Controls.Add(this.labAppVersionValue);
            this.Controls.Add(this.labFwVersion);
            this.Controls.Add(this.labFwVersionValue);
            this.Controls.Add(this.labUpdateStatus);
            this.Controls.Add(this.btnUpdate);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAbout";
            this.Size = new System.Drawing.Size(556, 429);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labAppVersion;
        private System.Windows.Forms.Label labAppVersionValue;
        private System.Windows.Forms.Label labFwVersion;
        private System.Windows.Forms.Label labFwVersionValue;
        private System.Windows.Forms.Label labUpdateStatus;
        public System.Windows.Forms.Button btnUpdate;
    }
}
