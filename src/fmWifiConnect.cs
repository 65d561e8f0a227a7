using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZalvoRio
{
    public partial class fmWifiConnect : Form
    {
        fmMain MainForm;
        /**When True: GUI minimize*/
        const int WS_MINIMIZEBOX = 0x00020000;
        /**When True: GUI double click*/
        const int CS_DBLCLKS = 0x0008;
        /**Wether press picBack button*/
        public bool PressBack = false;
        //Form dragging
        private bool FormMoveFlag;
        /// <summary>
        /// This is static, so all instances share it, and the latest MouseDown in any instance sets
        /// it.
        /// </summary>
        private static Point FormMoveOffset;
        private int xOffset, yOffset;

        // Enable the minimize box and double click messages
        protected override CreateParams CreateParams
        {
            get
            {
                // Windows reads these styles when the window handle is created. The form has no
                // border, and the minimise style lets it still be minimised from the taskbar.
                CreateParams cp = base.CreateParams;
                cp.Style |= WS_MINIMIZEBOX;   // Enable Minimize Box
                cp.ClassStyle |= CS_DBLCLKS;
                return cp;
            }
        }

        /// <summary>
        /// Create WiFi/ ProDock connect GUI object
        /// </summary>
        /// <param name="MainForm">Main GUI object</param>
        internal UCWiFiConnect UcWifiConnect = new UCWiFiConnect();
        /// <summary>
        /// Back calls members of MainForm without a null check, so it needs a main form here.
        /// Dragging alone works without one.
        /// </summary>
        public fmWifiConnect(fmMain MainForm)
        {
            InitializeComponent();
            this.MainForm = MainForm;
        }

        /// <summary>
        /// Do when load WiFi/ ProDock connect GUI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWifiConnect_Load(object sender, EventArgs e)
        {
            labVersion.Text = fmMain.AppVersion;    // set application Version
            // Items are added only when the left menu is empty, so the menu entry and the connect
            // control are never added twice.
            if (flpLeftSubMenu.Controls.Count == 0)     //Initial UI
            {
                AddLeftMenuItem(Properties.Resources.MENU_WIFI_CONNECT, Properties.Resources.MENU_WIFI_CONNECT_NAME);
                flpRightSubMenu.Controls.Add(UcWifiConnect);
            }
        }

        /// <summary>
        /// Do when WiFi/ ProDock connect form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWifiConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any route other than Back ends the process.
            if (PressBack == false)
            {
                System.Environment.Exit(0);
            }            
        }

        /// <summary>
        /// Update left UI menu list (Open/ Close)
        /// </summary>
        /// <param name="labName">Label content string/ number</param>
        /// <param name="CtlName">Label inner name string/ number</param>
        private void AddLeftMenuItem(string labName, string CtlName)
        {
            UCSubMenu ucSubMenu = new UCSubMenu(labName);
            ucSubMenu.Name = CtlName;
            ucSubMenu.BackgroundImage = Properties.Resources.Menu_focus;
            ucSubMenu.labMenuName.ForeColor = Color.FromArgb(155, 215, 30);
            flpLeftSubMenu.Controls.Add(ucSubMenu);
        }

        /// <summary>
        /// Do when mouse push down on form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWifiConnect_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Offset from the cursor to the form's top-left corner, corrected by system frame
                // metrics and fixed constants. With e.X = 100 and a 4-pixel border width: -100 - 4
                // + 4 = -100.
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width + 4;
                // With e.Y = 50, a 23-pixel caption and a 4-pixel border height: -50 - 23 - 4 + 30
                // = -47.
                yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height + 30;
                FormMoveOffset = new Point(xOffset, yOffset);
                FormMoveFlag = true;
            }
        }

        /// <summary>
        /// Do when mouse up on form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWifiConnect_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FormMoveFlag = false;
            }
        }

        /// <summary>
        /// Do when mouse moving on form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWifiConnect_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FormMoveFlag)
            {
                Point point_New = Control.MousePosition;
                // Adding the offset to the screen cursor position keeps the grabbed point under
                // the cursor while dragging.
                point_New.Offset(FormMoveOffset.X, FormMoveOffset.Y);
                if (MainForm != null)
                {
                    // The main form is moved to the same point, so it is already in place when
                    // Back shows it again.
                    MainForm.Move_fmMain(point_New);
                }
                this.Location = point_New;
            }
        }

        /// <summary>
        /// Do when picBack button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void picBack_Click(object sender, EventArgs e)
        {
            // Back waits until no dialog is shown, polling every 500 ms on a pool thread so the UI
            // thread keeps running.
            while (fmMain.GetDialogExist())
                await Task.Factory.StartNew(() => Thread.Sleep(500));

            fmMain.BtnHomeAutoDock();
            // This must be set before Close below, or FormClosing ends the whole process.
            PressBack = true;
            MainForm.Show();
            MainForm.WindowState = FormWindowState.Minimized;
            MainForm.WindowState = FormWindowState.Normal;
            MainForm.BringToFront();
            // The await resumes on the UI thread, so Close and the lines after it run there.
            await Task.Factory.StartNew(() => Thread.Sleep(100));
            this.Close();
            // The static reference is cleared only after Close, so it never points at a form still
            // open.
            fmMain.WifiConnect = null;  //Confirm none WiFi/ ProDock connect GUI object
            MainForm.ShowIcon = MainForm.ShowInTaskbar = true;  //Forms open
        }

        /// <summary>
        /// Do when mouse leave picBack button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBack_MouseLeave(object sender, EventArgs e)
        {
            picBack.Image = Properties.Resources.Back; //Release image
        }

        /// <summary>
        /// Do when mouse pass through picBack button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBack_MouseMove(object sender, MouseEventArgs e)
        {
            picBack.Image = Properties.Resources.Back_press;   //Press down image
        }

        /// <summary>
        /// Do after refresh action
        /// </summary>
        private void CloseConnectDialogThread()
        {
            // This runs on a background thread, so the 1500 ms wait never freezes the UI.
            Thread.Sleep(1500); //workaround for data sync. problem.

            MethodInvoker methodUpdate = new MethodInvoker(fmMain.CloseConnectDialog);  //Close GUI waitting event
            // The dialog is closed through BeginInvoke because its controls belong to the UI
            // thread.
            this.BeginInvoke(methodUpdate);
        }

        /// <summary>
        /// Do when refresh button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnRefresh_Click(object sender, EventArgs e)
        {
            /**If to show GUI waitting event conduct the action */
            if (fmMain.GetDialogExist())
            {
                // Refresh is ignored while a dialog is shown, so refreshes never overlap.
                return;
            }
            /**Else, load refresh button's image*/
            btnRefresh.Image = Properties.Resources.Refresh;

            /**Show GUI waitting event */
            fmMain.ShowConnectDialog(DEVICE_CONNECT_STATUS.REFRESH);
            /**Get Dock Status*/
            var stations = await fmMain.DockManager.GetDockStatus();
            //parse 11ad Alririo and Dock ssid, let WiFi Connect UI to show
            fmMain.Parse11adServer(stations);
            // Closing the dialog waits on its own thread, so this handler returns without blocking
            // the UI.
            Thread CloseConnectDialog = new Thread(CloseConnectDialogThread) 
            { 
                Name = "CloseConnectDialog", 
                IsBackground = true 
            };
            CloseConnectDialog.Start();
        }

        /// <summary>
        /// Do when mouse leave refresh button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_MouseLeave(object sender, EventArgs e)
        {
            btnRefresh.Image = Properties.Resources.Refresh; //Release image
        }

        /// <summary>
        /// Do when mouse passes through refresh button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_MouseMove(object sender, MouseEventArgs e)
        {
            btnRefresh.Image = Properties.Resources.Refresh_press;   //Press down image
        }

        /// <summary>
        /// Do when exit button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnExit_Click(object sender, EventArgs e)
        {
            btnExit.Image = Properties.Resources.Close; //Release image
            // When hiding is set, the form only hides and the tray icon stays as the way back.
            // Otherwise the process ends.
            if (true == fmMain.HideProgramWhenClose)
            {
                fmMain.TrayIcon.Visible = true;
                // The balloon timeout is in milliseconds.
                fmMain.TrayIcon.ShowBalloonTip(1000); /* Window title of system taskbar icon */
                this.Hide();  /* set windows.form visible is false*/
            }
            else
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Do when mouse leave exit button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            btnExit.Image = Properties.Resources.Close; //Release image
        }

        /// <summary>
        /// Do when mouse passes through exit button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_MouseMove(object sender, MouseEventArgs e)
        {
            btnExit.Image = Properties.Resources.Close_press;   //Press down image
        }

        /// <summary>
        /// Do when minimize button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_Click(object sender, EventArgs e)
        {
            btnMin.Image = Properties.Resources.Minimize; //Release image
            // This relies on WS_MINIMIZEBOX from CreateParams, because the form has no border.
            base.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Do when mouse leave minimize button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            btnMin.Image = Properties.Resources.Minimize; //Release image
        }

        /// <summary>
        /// Do when mouse passes through minimize button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMin_MouseMove(object sender, MouseEventArgs e)
        {
            btnMin.Image = Properties.Resources.Minimize_press;   //Press down image
        }

    }
}
