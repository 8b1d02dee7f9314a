/*
 * A dialog that collects an engine's executable path, arguments, username and password, starting
 * blank when given null or filled from an existing UciEngine. Save and Configure are enabled only
 * while the path names an existing file, and this is checked again on every path change. Configure
 * and Save both rebuild the engine through UciEngineUtil.GetUciEngine whenever the fields differ
 * from the held engine, so the UciEngine property returns the last engine built or passed in. Save
 * closes with OK only if an engine is held afterwards, otherwise with Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalriRa {
    /// <summary>
    /// This dialog is used to Add a new Uci Engine, or Edit and existing entry
    /// </summary>
    public partial class FormAddEditEngine : Form {
        /// <summary>
        /// Null in add mode until Configure or Save builds an engine; each rebuild replaces it.
        /// </summary>
        UciEngine _uciEngine;

        public UciEngine UciEngine {
            get {
                return _uciEngine;
            }
        }

        public FormAddEditEngine(UciEngine uciEngine) {
            _uciEngine = uciEngine;
            InitializeComponent();
            btnBrowseEngine.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Text = _uciEngine == null ? "Add Engine" : "Edit Engine";
            txtEngineExe.Text = _uciEngine == null ? string.Empty : _uciEngine.Exe;
            txtEngineArguments.Text = _uciEngine == null ? string.Empty : _uciEngine.Arguments;
            txtEngineUsername.Text = _uciEngine == null ? string.Empty : _uciEngine.Username;
            txtEnginePassword.Text = _uciEngine == null ? string.Empty : _uciEngine.Password;
            // Called directly because assigning an empty path to an already empty box raises no
            // TextChanged, so the buttons would otherwise keep their designer state.
            FixUI();
        }

        void FixUI() {
            // An empty path short-circuits before File.Exists; a typed or browsed path enables the
            // buttons only if the file exists.
            var enabled = !string.IsNullOrEmpty(txtEngineExe.Text) && File.Exists(txtEngineExe.Text);
            btnConfigure.Enabled = enabled;
            btnSave.Enabled = enabled;
        }

        /// <summary>
        /// Lets Configure and Save reuse the held engine and its edited options when all four
        /// fields still match it exactly.
        /// </summary>
        bool IsSameEngine() {
            return _uciEngine != null && _uciEngine.Exe == txtEngineExe.Text && _uciEngine.Arguments == txtEngineArguments.Text && _uciEngine.Username == txtEngineUsername.Text && _uciEngine.Password == txtEnginePassword.Text;
        }

        private void btnBrowseEngine_Click(object sender, EventArgs e) {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = "exe";
                dlg.Multiselect = false;
                dlg.Filter = "Engine executable files (*.exe)|*.exe";

                if (dlg.ShowDialog() != DialogResult.OK) {
                    return;
                }
                // Setting the path raises TextChanged, which refreshes the buttons; a cancelled
                // dialog leaves the path unchanged.
                txtEngineExe.Text = dlg.FileName;
            }
        }

        private void txtEngineExe_TextChanged(object sender, EventArgs e) {
            FixUI();
        }

        private void btnConfigure_Click(object sender, EventArgs e) {
            if (!IsSameEngine()) {
                _uciEngine = UciEngineUtil.GetUciEngine(txtEngineExe.Text, txtEngineArguments.Text, txtEngineUsername.Text, txtEnginePassword.Text, true);
            }
            // GetUciEngine can return null, leaving nothing to configure.
            if (_uciEngine == null) {
                return;
            }

            if (_uciEngine.Options.ConfigurableOptions.Count == 0) {
                MessageBox.Show("This engine does not have any configurable options", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                using (FormEngineOptions frmOptions = new FormEngineOptions(_uciEngine.Options)) {
                    if (frmOptions.ShowDialog() == DialogResult.OK) {
                        // saved options are a change still to be written
                        _uciEngine.IsNew = true;
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // let's init the result for this dialog.  If we can connect to the engine
            // we'll fix the result accordingly
            DialogResult = DialogResult.OK;

            if (!IsSameEngine()) {
                _uciEngine = UciEngineUtil.GetUciEngine(txtEngineExe.Text, txtEngineArguments.Text, txtEngineUsername.Text, txtEnginePassword.Text, true);
            }
            // A null engine after the rebuild reports Cancel to the caller.
            DialogResult = _uciEngine == null ? DialogResult.Cancel : DialogResult.OK;

            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
