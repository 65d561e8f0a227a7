using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalvoRio
{
    partial class fmGcmp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labPasscode;
        private TextBox txtPasscode;
        private Button btnOK;
        private Button btnCancel;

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
            this.labPasscode = new System.Windows.Forms.Label();
            this.txtPasscode = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labPasscode
            // 
            this.labPasscode.ForeColor = Color.White;
            this.labPasscode.Location = new System.Drawing.Point(16, 14);
            this.labPasscode.Name = "labPasscode";
            this.labPasscode.Size = new System.Drawing.Size(288, 22);
            this.labPasscode.TabIndex = 0;
            this.labPasscode.Text = "Enter the passcode of the dock:";
            this.labPasscode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPasscode
            // 
            this.txtPasscode.BackColor = Color.FromArgb(46, 46, 46);
            this.txtPasscode.ForeColor = Color.White;
            this.txtPasscode.Location = new System.Drawing.Point(16, 42);
            this.txtPasscode.Name = "txtPasscode";
            this.txtPasscode.Size = new System.Drawing.Size(288, 25);
            this.txtPasscode.TabIndex = 1;
            this.txtPasscode.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(46, 46, 46);
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(86, 86, 86);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new System.Drawing.Point(128, 82);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(46, 46, 46);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(86, 86, 86);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new System.Drawing.Point(220, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // fmGcmp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 124);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPasscode);
            this.Controls.Add(this.labPasscode);
            this.Font = new Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmGcmp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dock Passcode";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
