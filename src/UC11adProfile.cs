/*
 * Lists the dock profile of each scanned dock station in a grid and writes edits of its two check
 * box columns straight back into those profile objects. Load rebuilds the shared
 * fmMain.AllDockProfiles list and the grid rows together, so both hold the same profiles.
 */
using System;
using System.Windows.Forms;
using DockingManager;

namespace ZalvoRio
{
    public partial class UC11adProfile : UserControl
    {
        public UC11adProfile()
        {
            InitializeComponent();
        }

        private void UC11adProfile_Load(object sender, EventArgs e)
        {
            // fmSetting saves fmMain.AllDockProfiles when btnApply is clicked.
            fmMain.AllDockProfiles.Clear();
            // Both are cleared first, so loading the page again does not duplicate rows or
            // profiles.
            ProfileListView.Rows.Clear();

            foreach (DockStation station in fmMain.CopyDockStationScanResult())
            {
                Profile profile = fmMain.DockManager.GetDockProfile(station);
                // A station without a profile gets no row and no list entry.
                if (profile == null)
                    continue;

                fmMain.AllDockProfiles.Add(profile);
                int index = ProfileListView.Rows.Add(profile.ProfileName, profile.IsEnabledAutoDock, profile.IsEnabledHotPlug);
                // The Tag is the only link CellValueChanged uses to find the row's profile.
                ProfileListView.Rows[index].Tag = profile;
            }
        }

        private void ProfileListView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commit a check box click at once, so CellValueChanged sees it.
            if (ProfileListView.IsCurrentCellDirty)
                ProfileListView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void ProfileListView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports row index -1.
            if (e.RowIndex < 0)
                return;

            // Changes go straight into the profile of the row.
            DataGridViewRow row = ProfileListView.Rows[e.RowIndex];
            Profile profile = (Profile)row.Tag;
            if (profile == null)
                return;

            // Edits in any other column, such as the name, are ignored.
            if (e.ColumnIndex == colAutoDock.Index)
                profile.IsEnabledAutoDock = (bool)row.Cells[e.ColumnIndex].Value;
            else if (e.ColumnIndex == colHotPlug.Index)
                profile.IsEnabledHotPlug = (bool)row.Cells[e.ColumnIndex].Value;
        }
    }
}
