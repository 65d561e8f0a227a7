namespace ZalvoRio
{
    partial class UCWifiName
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labDockName = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labDockName
            // 
            this.labDockName.BackColor = System.Drawing.Color.Transparent;
            this.labDockName.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.labDockName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labDockName.Location = new System.Drawing.Point(38, 7);
            this.labDockName.Name = "labDockName";
            this.labDockName.Size = new System.Drawing.Size(227, 27);
            this.labDockName.TabIndex = 1;
            this.labDockName.Text = "Wi-Fi Name";
            this.labDockName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labDockName_MouseClick);
            this.labDockName.MouseLeave += new System.EventHandler(this.labDockName_MouseLeave);
            this.labDockName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labDockName_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.Gray;
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(132, 56);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
            this.connectToolStripMenuItem.Text = "Connect";
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(131, 26);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            // 
            // UCWifiName
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::ZalvoRio.Properties.Resources.WiFI_But;
            this.Controls.Add(this.labDockName);
            this.Name = "UCWifiName";
            this.Size = new System.Drawing.Size(268, 41);
            this.Load += new System.EventHandler(this.UCWifiName_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labDockName_MouseClick);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.Label labDockName;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
    }
}
