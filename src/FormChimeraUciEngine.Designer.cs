namespace GalriRa {
    partial class FormChimeraUciEngine {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.txtEnginePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new GalriRa.UI.Extensions.ButtonEx();
            this.btnOK = new GalriRa.UI.Extensions.ButtonEx();
            this.btnCancel = new GalriRa.UI.Extensions.ButtonEx();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Target Folder:";
            //
            // txtEnginePath
            //
            this.txtEnginePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnginePath.Location = new System.Drawing.Point(92, 16);
            this.txtEnginePath.Name = "txtEnginePath";
            this.txtEnginePath.Size = new System.Drawing.Size(268, 20);
            this.txtEnginePath.TabIndex = 1;
            this.txtEnginePath.TextChanged += new System.EventHandler(this.txtEnginePath_TextChanged);
            //
            // btnBrowse
            //
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowse.BackColor = System.Drawing.Color.White;
            this.btnBrowse.BorderColor = System.Drawing.Color.SlateGray;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.FocusRectangleEnabled = false;
            this.btnBrowse.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnBrowse.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnBrowse.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnBrowse.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnBrowse.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnBrowse.Location = new System.Drawing.Point(366, 14);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.OffsetPressedContent = true;
            this.btnBrowse.Size = new System.Drawing.Size(59, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextDropShadow = true;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.SlateGray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.FocusRectangleEnabled = false;
            this.btnOK.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnOK.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnOK.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnOK.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnOK.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnOK.Location = new System.Drawing.Point(128, 55);
            this.btnOK.Name = "btnOK";
            this.btnOK.OffsetPressedContent = true;
            this.btnOK.Size = new System.Drawing.Size(84, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.TextDropShadow = true;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.SlateGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FocusRectangleEnabled = false;
            this.btnCancel.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnCancel.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnCancel.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Location = new System.Drawing.Point(226, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OffsetPressedContent = true;
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextDropShadow = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // FormChimeraUciEngine
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(438, 95);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtEnginePath);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChimeraUciEngine";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create GalriRa Engine";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEnginePath;
        private UI.Extensions.ButtonEx btnBrowse;
        private UI.Extensions.ButtonEx btnOK;
        private UI.Extensions.ButtonEx btnCancel;
    }
}
