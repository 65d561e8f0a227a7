namespace ZalvoRio
{
    partial class UC11adConfig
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
            this.labSsid = new System.Windows.Forms.Label();
            this.txtSsid = new System.Windows.Forms.TextBox();
            this.labKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labSsid
            // 
            this.labSsid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labSsid.Location = new System.Drawing.Point(40, 40);
            this.labSsid.Name = "labSsid";
            this.labSsid.Size = new System.Drawing.Size(180, 30);
            this.labSsid.TabIndex = 0;
            this.labSsid.Text = "SSID";
            this.labSsid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSsid
            // 
            this.txtSsid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtSsid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSsid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtSsid.Location = new System.Drawing.Point(230, 40);
            this.txtSsid.Name = "txtSsid";
            this.txtSsid.Size = new System.Drawing.Size(280, 29);
            this.txtSsid.TabIndex = 1;
            // 
            // labKey
            // 
            this.labKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labKey.Location = new System.Drawing.Point(40, 90);
            this.labKey.Name = "labKey";
            this.labKey.Size = new System.Drawing.Size(180, 30);
            this.labKey.TabIndex = 2;
            this.labKey.Text = "Key";
            this.labKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKey
            // 
            this.txtKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.txtKey.Location = new System.Drawing.Point(230, 90);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(280, 29);
            this.txtKey.TabIndex = 3;
            // 
            // UC11adConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.labSsid);
            this.Controls.Add(this.txtSsid);
            this.Controls.Add(this.labKey);
            this.Controls.Add(this.txtKey);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC11adConfig";
            this.Size = new System.Drawing.Size(556, 429);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labSsid;
        public System.Windows.Forms.TextBox txtSsid;
        private System.Windows.Forms.Label labKey;
        public System.Windows.Forms.TextBox txtKey;
    }
}
