using System;
using System.IO;
using System.Windows.Forms;

namespace GalriRa {
    /// <summary>
    /// This dialog is used to choose the folder that the GalriRa engine is written to
    /// </summary>
    public partial class FormChimeraUciEngine : Form {

        public string EnginePath {
            get {
                return txtEnginePath.Text;
            }
            set {
                txtEnginePath.Text = value;
            }
        }

        public FormChimeraUciEngine() {
            InitializeComponent();
            FixUI();
        }

        void FixUI() {
            btnOK.Enabled = !string.IsNullOrEmpty(txtEnginePath.Text) && Directory.Exists(txtEnginePath.Text);
        }

        private void btnBrowse_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog()) {
                dlg.SelectedPath = txtEnginePath.Text;

                if (dlg.ShowDialog() != DialogResult.OK) {
                    return;
                }
                txtEnginePath.Text = dlg.SelectedPath;
            }
        }

        private void txtEnginePath_TextChanged(object sender, EventArgs e) {
            FixUI();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
