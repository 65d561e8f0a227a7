namespace ZalvoRio
{
    partial class UCSystemConfig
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
            this.chkLaunchProgramWhenStart = new System.Windows.Forms.CheckBox();
            this.chkNotShowDockClientWhenStart = new System.Windows.Forms.CheckBox();
            this.chkHideProgramWhenClose = new System.Windows.Forms.CheckBox();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkLaunchProgramWhenStart
            // 
            this.chkLaunchProgramWhenStart.AutoSize = true;
            this.chkLaunchProgramWhenStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.chkLaunchProgramWhenStart.Location = new System.Drawing.Point(40, 40);
            this.chkLaunchProgramWhenStart.Name = "chkLaunchProgramWhenStart";
            this.chkLaunchProgramWhenStart.Size = new System.Drawing.Size(400, 25);
            this.chkLaunchProgramWhenStart.TabIndex = 0;
            this.chkLaunchProgramWhenStart.Text = "Launch the program when Windows starts";
            this.chkLaunchProgramWhenStart.UseVisualStyleBackColor = true;
            // 
            // chkNotShowDockClientWhenStart
            // 
            this.chkNotShowDockClientWhenStart.AutoSize = true;
            this.chkNotShowDockClientWhenStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.chkNotShowDockClientWhenStart.Location = new System.Drawing.Point(40, 90);
            this.chkNotShowDockClientWhenStart.Name = "chkNotShowDockClientWhenStart";
            this.chkNotShowDockClientWhenStart.Size = new System.Drawing.Size(400, 25);
            this.chkNotShowDockClientWhenStart.TabIndex = 1;
            this.chkNotShowDockClientWhenStart.Text = "Do not show the client when it starts";
            this.chkNotShowDockClientWhenStart.UseVisualStyleBackColor = true;
            // 
            // chkHideProgramWhenClose
            // 
            this.chkHideProgramWhenClose.AutoSize = true;
            this.chkHideProgramWhenClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.chkHideProgramWhenClose.Location = new System.Drawing.Point(40, 140);
            this.chkHideProgramWhenClose.Name = "chkHideProgramWhenClose";
            this.chkHideProgramWhenClose.Size = new System.Drawing.Size(400, 25);
            this.chkHideProgramWhenClose.TabIndex = 2;
            this.chkHideProgramWhenClose.Text = "Hide the program when it is closed";
            this.chkHideProgramWhenClose.UseVisualStyleBackColor = true;
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.AutoSize = true;
            this.chkAutoConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.chkAutoConnect.Location = new System.Drawing.Point(40, 190);
            this.chkAutoConnect.Name = "chkAutoConnect";
            this.chkAutoConnect.Size = new System.Drawing.Size(400, 25);
            this.chkAutoConnect.TabIndex = 3;
            this.chkAutoConnect.Text = "Connect to the dock automatically";
            this.chkAutoConnect.UseVisualStyleBackColor = true;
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
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // UCSystemConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.Controls.Add(this.chkLaunchProgramWhenStart);
            this.Controls.Add(this.chkNotShowDockClientWhenStart);
            this.Controls.Add(this.chkHideProgramWhenClose);
            this.Controls.Add(this.chkAutoConnect);
            this.Controls.Add(this.btnApply);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSystemConfig";
            this.Size = new System.Drawing.Size(556, 429);
            this.Load += new System.EventHandler(this.UCSystemConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox chkLaunchProgramWhenStart;
        private System.Windows.Forms.CheckBox chkNotShowDockClientWhenStart;
        private System.Windows.Forms.CheckBox chkHideProgramWhenClose;
        private System.Windows.Forms.CheckBox chkAutoConnect;
        public System.Windows.Forms.Button btnApply;
    }
}
