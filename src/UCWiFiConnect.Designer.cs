namespace ZalvoRio
{
    partial class UCWiFiConnect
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.WifiListView = new System.Windows.Forms.DataGridView();
            this.colSsid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAutoConnect = new System.Windows.Forms.DataGridViewImageColumn();
            this.colRssi = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.WifiListView)).BeginInit();
            this.SuspendLayout();
            // 
            // WifiListView
            // 
            this.WifiListView.AllowUserToAddRows = false;
            this.WifiListView.AllowUserToDeleteRows = false;
            this.WifiListView.AllowUserToResizeColumns = false;
            this.WifiListView.AllowUserToResizeRows = false;
            this.WifiListView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.WifiListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WifiListView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.WifiListView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WifiListView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.WifiListView.ColumnHeadersHeight = 30;
            this.WifiListView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WifiListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSsid,
            this.colAutoConnect,
            this.colRssi,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.WifiListView.DefaultCellStyle = dataGridViewCellStyle2;
            this.WifiListView.EnableHeadersVisualStyles = false;
            this.WifiListView.Location = new System.Drawing.Point(20, 27);
            this.WifiListView.MultiSelect = false;
            this.WifiListView.Name = "WifiListView";
            this.WifiListView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WifiListView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.WifiListView.RowHeadersVisible = false;
            this.WifiListView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.WifiListView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.WifiListView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.WifiListView.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.WifiListView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.WifiListView.RowTemplate.Height = 35;
            this.WifiListView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.WifiListView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WifiListView.Size = new System.Drawing.Size(512, 375);
            this.WifiListView.TabIndex = 132;
            this.WifiListView.TabStop = false;
            this.WifiListView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.WifiListView_CellContentClick);
            // 
            // colSsid
            // 
            this.colSsid.Frozen = true;
            this.colSsid.HeaderText = "SSID";
            this.colSsid.Name = "colSsid";
            this.colSsid.ReadOnly = true;
            this.colSsid.Width = 250;
            // 
            // colAutoConnect
            // 
            this.colAutoConnect.Frozen = true;
            this.colAutoConnect.HeaderText = "Auto Connect";
            this.colAutoConnect.Name = "colAutoConnect";
            this.colAutoConnect.ReadOnly = true;
            this.colAutoConnect.Width = 110;
            // 
            // colRssi
            // 
            this.colRssi.Frozen = true;
            this.colRssi.HeaderText = "RSSI";
            this.colRssi.Name = "colRssi";
            this.colRssi.ReadOnly = true;
            this.colRssi.Width = 50;
            // 
            // Column1
            // 
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "Connect";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // UCWiFiConnect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.WifiListView);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UCWiFiConnect";
            this.Size = new System.Drawing.Size(556, 437);
            this.Load += new System.EventHandler(this.UCWiFiConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WifiListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.DataGridView WifiListView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSsid;
        private System.Windows.Forms.DataGridViewImageColumn colAutoConnect;
        private System.Windows.Forms.DataGridViewImageColumn colRssi;
        private System.Windows.Forms.DataGridViewButtonColumn Column1;
    }
}
