/*
 * Runs on each timer tick to keep the audio trackbar in step and to bring the form back to view:
 * when ApplicationRunningHelper.AlreadyRunning_for_timer returns true, or when the process gets a
 * main window again after having none. The trackbar's mouse handlers set isAudioChanging, which
 * the tick reads.
 */
using ZalvoRio.Util;
using log4net;
using System;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class fmMain : Form
    {
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!isAudioChanging && tbAudio.Visible)
            {
                // Skipped while the user holds the thumb, so a refresh does not pull it away
                // mid-drag.
                UpdateAudioValue();
            }
            
            if ((ApplicationRunningHelper.AlreadyRunning_for_timer()) == true)
            {
                TrayIcon.Visible = false;
                this.Show();
                // Minimizing and then restoring brings the form back in its normal state.
                WindowState = FormWindowState.Minimized;
                WindowState = FormWindowState.Normal;
            }
            // A zero handle sets isInBackGround, so the form is restored once a handle appears
            // again.
            if (Process.GetCurrentProcess().MainWindowHandle.ToString() == "0")
            {
                isInBackGround = true;
            }
            else
            {
                if (isInBackGround == true)
                {
                    WindowState = FormWindowState.Minimized;
                    WindowState = FormWindowState.Normal;
                    isInBackGround = false;
                }
            }
        }
        private void tbAudio_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse lets the next tick refresh the trackbar again.
            isAudioChanging = false;
        }
        private void tbAudio_MouseDown(object sender, MouseEventArgs e)
        {
            isAudioChanging = true;
        }

        /// <summary>
        /// 清理任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
