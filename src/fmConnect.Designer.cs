using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRio
{
    partial class fmConnect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PictureBox picProcess;
        private Label labStatus;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picProcess = new System.Windows.Forms.PictureBox();
            this.labStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // picProcess
            // 
            this.picProcess.BackColor = Color.FromArgb(46, 46, 46);
            this.picProcess.Location = new System.Drawing.Point(24, 34);
            this.picProcess.Name = "picProcess";
            this.picProcess.Size = new System.Drawing.Size(32, 32);
            this.picProcess.TabIndex = 0;
            this.picProcess.TabStop = false;
            // 
            // labStatus
            // 
            this.labStatus.BackColor = Color.FromArgb(34, 34, 34);
            this.labStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labStatus.ForeColor = Color.White;
            this.labStatus.Location = new System.Drawing.Point(68, 34);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(208, 32);
            this.labStatus.TabIndex = 1;
            this.labStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fmConnect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.picProcess);
            this.Font = new Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fmConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "fmConnect";
            ((System.ComponentModel.ISupportInitialize)(this.picProcess)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
