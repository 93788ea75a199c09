/*
 * Lets the user pick a display format for four values (sync control, frequency, amplitude and
 * phase) and stores each choice as a combo-box index in the application settings. The constructor
 * copies the four saved settings into prefs. The Load handler selects each combo box from those
 * same settings. OK copies the selections into both prefs and the settings and saves them. Callers
 * read the choices through the four properties, or as short labels through getPrefString.
 */
using System;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    public partial class ImgEditPrefs : Form
    {
        #region "Class Members"
        /// <summary>
        /// Slot order is 0 sync, 1 frequency, 2 amplitude, 3 phase, which is also the order of
        /// getPrefString's setting argument.
        /// </summary>
        int[] prefs = new int[4];
        #endregion "Class Members"

        #region "Constructor"
        public ImgEditPrefs()
        {
            InitializeComponent();
            // Values are copied raw, with no range check. A saved value such as 5 stays in prefs,
            // and getPrefString turns it into "", while Load shows that combo box at index 0.
            prefs[0] = Properties.Settings.Default.syncPrefSetting;
            prefs[1] = Properties.Settings.Default.freqPrefSetting;
            prefs[2] = Properties.Settings.Default.amplPrefSetting;
            prefs[3] = Properties.Settings.Default.phasePrefSetting;
        }
        #endregion "Constructor"

        #region "Component Events"
        private void ImgEditPrefs_Load(object sender, EventArgs e)
        {
            int setting = Properties.Settings.Default.syncPrefSetting;
            // Each upper bound is the item count of its combo box minus one (two items here, so 0
            // to 1). Assigning a SelectedIndex past the item count throws
            // ArgumentOutOfRangeException, so out-of-range settings fall back to the first item.
            if ((setting >= 0) && (setting <= 1))
            {
                syncPrefSel.SelectedIndex = setting;
            }
            else
            {
                syncPrefSel.SelectedIndex = 0;
            }
            setting = Properties.Settings.Default.freqPrefSetting;
            if ((setting >= 0) && (setting <= 2))
            {
                freqPrefSel.SelectedIndex = setting;
            }
            else
            {
                freqPrefSel.SelectedIndex = 0;
            }
            setting = Properties.Settings.Default.amplPrefSetting;
            if ((setting >= 0) && (setting <= 3))
            {
                amplPrefSel.SelectedIndex = setting;
            }
            else
            {
                amplPrefSel.SelectedIndex = 0;
            }
            setting = Properties.Settings.Default.phasePrefSetting;
            if ((setting >= 0) && (setting <= 2))
            {
                phasePrefSel.SelectedIndex = setting;
            }
            else
            {
                phasePrefSel.SelectedIndex = 0;
            }
        }

        private void btnImgPrefOK_Click(object sender, EventArgs e)
        {
            // prefs is refreshed only here, so the properties reflect the dialog's choices only
            // after OK.
            prefs[0] = syncPrefSel.SelectedIndex;
            prefs[1] = freqPrefSel.SelectedIndex;
            prefs[2] = amplPrefSel.SelectedIndex;
            prefs[3] = phasePrefSel.SelectedIndex;
            // The string keys must match the setting names read through the typed properties in
            // the constructor and Load. Save persists them, so the next instance of this dialog
            // starts from these values.
            Properties.Settings.Default["syncPrefSetting"] = syncPrefSel.SelectedIndex;
            Properties.Settings.Default["freqPrefSetting"] = freqPrefSel.SelectedIndex;
            Properties.Settings.Default["amplPrefSetting"] = amplPrefSel.SelectedIndex;
            Properties.Settings.Default["phasePrefSetting"] = phasePrefSel.SelectedIndex;
            Properties.Settings.Default.Save();
            // Setting DialogResult closes a dialog shown with ShowDialog and hands OK back to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnImgPrefCancel_Click(object sender, EventArgs e)
        {
            // Neither prefs nor the settings are touched, so the properties keep the values read
            // in the constructor.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion "Component Events"

        #region "Properties"
        public int syncPref { get { return prefs[0]; } set { prefs[0] = value; } }
        public int freqPref { get { return prefs[1]; } set { prefs[1] = value; } }
        public int amplPref { get { return prefs[2]; } set { prefs[2] = value; } }
        public int phasePref { get { return prefs[3]; } set { prefs[3] = value; } }
        #endregion "Properties"

        #region "Methods"
        /// <summary>
        /// setting selects which preference to read (0 to 3), and that preference's stored index
        /// selects the label. For example, setting 2 with amplPref 3 gives "dBFS". An unknown
        /// setting, or an index outside its list, gives "".
        /// </summary>
        public string getPrefString(int setting)
        {
            switch (setting)
            {
                case 0: // Sync Control preferences
                    switch (syncPref)
                    {
                        case 0:
                            return "decimal";
                        case 1:
                            return "hex";
                        default:
                            return "";
                    }
                case 1: // Frequency preferences
                    switch (freqPref)
                    {
                        case 0:
                            return "decimal";
                        case 1:
                            return "hex";
                        case 2:
                            return "MHz";
                        default:
                            return "";
                    }
                case 2: // Amplitude preferences
                    switch (amplPref)
                    {
                        case 0:
                            return "decimal";
                        case 1:
                            return "hex";
                        case 2:
                            return "%";
                        case 3:
                            return "dBFS";
                        default:
                            return "";
                    }
                case 3: // Phase preferences
                    switch (phasePref)
                    {
                        case 0:
                            return "decimal";
                        case 1:
                            return "hex";
                        case 2:
                            return "degrees";
                        default:
                            return "";
                    }
                default:
                    return "";
            }
        }
        #endregion "Methods"
    }
}
