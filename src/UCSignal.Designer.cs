namespace ZalvoRio
{
    partial class UCSignal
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
            this.labSignal = new System.Windows.Forms.Label();
            this.labSignalValue = new System.Windows.Forms.Label();
            this.labRxRate = new System.Windows.Forms.Label();
            this.labRxRateValue = new System.Windows.Forms.Label();
            this.labTxRate = new System.Windows.Forms.Label();
            this.labTxRateValue = new System.Windows.Forms.Label();
            this.labPing = new System.Windows.Forms.Label();
            this.labPingValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labSignal
            // 
            this.labSignal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labSignal.Location = new System.Drawing.Point(40, 40);
            this.labSignal.Name = "labSignal";
            this.labSignal.Size = new System.Drawing.Size(220, 30);
            this.labSignal.TabIndex = 0;
            this.labSignal.Text = "Signal quality";
            this.labSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSignalValue
            // 
            this.labSignalValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labSignalValue.Location = new System.Drawing.Point(280, 40);
            this.labSignalValue.Name = "labSignalValue";
            this.labSignalValue.Size = new System.Drawing.Size(220, 30);
            this.labSignalValue.TabIndex = 1;
            this.labSignalValue.Text = "0 %";
            this.labSignalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labRxRate
            // 
            this.labRxRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labRxRate.Location = new System.Drawing.Point(40, 90);
            this.labRxRate.Name = "labRxRate";
            this.labRxRate.Size = new System.Drawing.Size(220, 30);
            this.labRxRate.TabIndex = 2;
            this.labRxRate.Text = "Rx rate";
            this.labRxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labRxRateValue
            // 
            this.labRxRateValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labRxRateValue.Location = new System.Drawing.Point(280, 90);
            this.labRxRateValue.Name = "labRxRateValue";
            this.labRxRateValue.Size = new System.Drawing.Size(220, 30);
            this.labRxRateValue.TabIndex = 3;
            this.labRxRateValue.Text = "0 Mbps";
            this.labRxRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTxRate
            // 
            this.labTxRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labTxRate.Location = new System.Drawing.Point(40, 140);
            this.labTxRate.Name = "labTxRate";
            this.labTxRate.Size = new System.Drawing.Size(220, 30);
            this.labTxRate.TabIndex = 4;
            this.labTxRate.Text = "Tx rate";
            this.labTxRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTxRateValue
            // 
            this.labTxRateValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labTxRateValue.Location = new System.Drawing.Point(280, 140);
            this.labTxRateValue.Name = "labTxRateValue";
            this.labTxRateValue.Size = new System.Drawing.Size(220, 30);
            this.labTxRateValue.TabIndex = 5;
            this.labTxRateValue.Text = "0 Mbps";
            this.labTxRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPing
            // 
            this.labPing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labPing.Location = new System.Drawing.Point(40, 190);
            this.labPing.Name = "labPing";
            this.labPing.Size = new System.Drawing.Size(220, 30);
            this.labPing.TabIndex = 6;
            this.labPing.Text = "Dock answers ping";
            this.labPing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPingValue
            // 
            this.labPingValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.labPingValue.Location = new System.Drawing.Point(280, 190);
            this.labPingValue.Name = "labPingValue";
            this.labPingValue.Size = new System.Drawing.Size(220, 30);
            this.labPingValue.TabIndex = 7;
            this.labPingValue.Text = "No";
            this.labPingValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSignal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.labSignal);
            this.Controls.Add(this.labSignalValue);
            this.Controls.Add(this.labRxRate);
            this.Controls.Add(this.labRxRateValue);
            this.Controls.Add(this.labTxRate);
            this.Controls.Add(this.labTxRateValue);
            this.Controls.Add(this.labPing);
            this.Controls.Add(this.labPingValue);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSignal";
            this.Size = new System.Drawing.Size(556, 429);
            this.Load += new System.EventHandler(this.UCSignal_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labSignal;
        private System.Windows.Forms.Label labSignalValue;
        private System.Windows.Forms.Label labRxRate;
        private System.Windows.Forms.Label labRxRateValue;
        private System.Windows.Forms.Label labTxRate;
        private System.Windows.Forms.Label labTxRateValue;
        private System.Windows.Forms.Label labPing;
        private System.Windows.Forms.Label labPingValue;
    }
}
