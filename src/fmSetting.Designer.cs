namespace ZalvoRio
{
    partial class fmSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmSetting));
            this.flpRightSubMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.flpLeftSubMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.labVersion = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // flpRightSubMenu
            // 
            this.flpRightSubMenu.Location = new System.Drawing.Point(205, 60);
            this.flpRightSubMenu.Name = "flpRightSubMenu";
            this.flpRightSubMenu.Size = new System.Drawing.Size(556, 429);
            this.flpRightSubMenu.TabIndex = 104;
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.picBack.Image = global::ZalvoRio.Properties.Resources.Back;
            this.picBack.Location = new System.Drawing.Point(654, 21);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(24, 20);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBack.TabIndex = 103;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            this.picBack.MouseLeave += new System.EventHandler(this.picBack_MouseLeave);
            this.picBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBack_MouseMove);
            // 
            // flpLeftSubMenu
            // 
            this.flpLeftSubMenu.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.flpLeftSubMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpLeftSubMenu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flpLeftSubMenu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.flpLeftSubMenu.Location = new System.Drawing.Point(0, 60);
            this.flpLeftSubMenu.Margin = new System.Windows.Forms.Padding(0);
            this.flpLeftSubMenu.Name = "flpLeftSubMenu";
            this.flpLeftSubMenu.Size = new System.Drawing.Size(208, 429);
            this.flpLeftSubMenu.TabIndex = 102;
            this.flpLeftSubMenu.WrapContents = false;
            // 
            // labVersion
            // 
            this.labVersion.BackColor = System.Drawing.Color.Black;
            this.labVersion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVersion.ForeColor = System.Drawing.Color.FromArgb(86, 86, 86);
            this.labVersion.Location = new System.Drawing.Point(315, 492);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(176, 22);
            this.labVersion.TabIndex = 141;
            this.labVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Image = global::ZalvoRio.Properties.Resources.Minimize;
            this.btnMin.Location = new System.Drawing.Point(688, 21);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(24, 20);
            this.btnMin.TabIndex = 144;
            this.btnMin.TabStop = false;
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            this.btnMin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseMove);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = global::ZalvoRio.Properties.Resources.Close;
            this.btnExit.Location = new System.Drawing.Point(723, 21);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(24, 20);
            this.btnExit.TabIndex = 143;
            this.btnExit.TabStop = false;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnExit_MouseLeave);
            this.btnExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnExit_MouseMove);
            // 
            // fmSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.BackgroundImage = global::ZalvoRio.Properties.Resources.Bg_Wireless;
            this.ClientSize = new System.Drawing.Size(765, 521);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.flpLeftSubMenu);
            this.Controls.Add(this.flpRightSubMenu);
            this.Controls.Add(this.picBack);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(765, 521);
            this.Name = "fmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alririo ProDock Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmSetting_FormClosing);
            this.Load += new System.EventHandler(this.fmSetting_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fmSetting_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fmSetting_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fmSetting_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flpRightSubMenu;
        private System.Windows.Forms.PictureBox picBack;
        internal System.Windows.Forms.FlowLayoutPanel flpLeftSubMenu;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Button btnExit;
    }
}
