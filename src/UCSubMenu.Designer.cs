namespace ZalvoRio
{
    partial class UCSubMenu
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
            this.labMenuName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labMenuName
            // 
            this.labMenuName.BackColor = System.Drawing.Color.Transparent;
            this.labMenuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMenuName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMenuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labMenuName.Location = new System.Drawing.Point(0, 0);
            this.labMenuName.Name = "labMenuName";
            this.labMenuName.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.labMenuName.Size = new System.Drawing.Size(208, 48);
            this.labMenuName.TabIndex = 0;
            this.labMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSubMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.BackgroundImage = global::ZalvoRio.Properties.Resources.Menu;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.labMenuName);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSubMenu";
            this.Size = new System.Drawing.Size(208, 48);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label labMenuName;
    }
}
