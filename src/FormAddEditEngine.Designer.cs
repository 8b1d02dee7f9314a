namespace GalriRa {
    partial class FormAddEditEngine {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddEditEngine));
            this.label1 = new System.Windows.Forms.Label();
            this.txtEngineExe = new System.Windows.Forms.TextBox();
            this.txtEngineUsername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEnginePassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEngineArguments = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Cancel = new GalriRa.UI.Extensions.ButtonEx();
            this.btnSave = new GalriRa.UI.Extensions.ButtonEx();
            this.btnBrowseEngine = new GalriRa.UI.Extensions.ButtonEx();
            this.btnConfigure = new GalriRa.UI.Extensions.ButtonEx();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Engine Path:";
            //
            // txtEngineExe
            //
            this.txtEngineExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineExe.Location = new System.Drawing.Point(87, 16);
            this.txtEngineExe.Name = "txtEngineExe";
            this.txtEngineExe.ReadOnly = true;
            this.txtEngineExe.Size = new System.Drawing.Size(273, 20);
            this.txtEngineExe.TabIndex = 1;
            this.txtEngineExe.TextChanged += new System.EventHandler(this.txtEngineExe_TextChanged);
            //
            // txtEngineUsername
            //
            this.txtEngineUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineUsername.Location = new System.Drawing.Point(87, 68);
            this.txtEngineUsername.Name = "txtEngineUsername";
            this.txtEngineUsername.Size = new System.Drawing.Size(338, 20);
            this.txtEngineUsername.TabIndex = 3;
            //
            // label2
            //
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Username:";
            //
            // txtEnginePassword
            //
            this.txtEnginePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnginePassword.Location = new System.Drawing.Point(87, 94);
            this.txtEnginePassword.Name = "txtEnginePassword";
            this.txtEnginePassword.Size = new System.Drawing.Size(338, 20);
            this.txtEnginePassword.TabIndex = 5;
            //
            // label3
            //
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Password:";
            //
            // txtEngineArguments
            //
            this.txtEngineArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineArguments.Location = new System.Drawing.Point(87, 42);
            this.txtEngineArguments.Name = "txtEngineArguments";
            this.txtEngineArguments.Size = new System.Drawing.Size(338, 20);
            this.txtEngineArguments.TabIndex = 7;
            //
            // label4
            //
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Arguments:";
            //
            // Cancel
            //
            this.Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Cancel.BackColor = System.Drawing.Color.White;
            this.Cancel.BorderColor = System.Drawing.Color.SlateGray;
            this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cancel.FocusRectangleEnabled = false;
            this.Cancel.Image = null;
            this.Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Cancel.ImageBorderColor = System.Drawing.Color.Transparent;
            this.Cancel.ImageBorderEnabled = true;
            this.Cancel.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.Cancel.ImageDropShadow = false;
            this.Cancel.ImageFocused = null;
            this.Cancel.ImageInactive = null;
            this.Cancel.ImageMouseHoover = null;
            this.Cancel.ImageNormal = ((System.Drawing.Image)(resources.GetObject("Cancel.ImageNormal")));
            this.Cancel.ImagePressed = null;
            this.Cancel.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.Cancel.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.Cancel.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.Cancel.Location = new System.Drawing.Point(272, 131);
            this.Cancel.Name = "Cancel";
            this.Cancel.OffsetPressedContent = true;
            this.Cancel.Size = new System.Drawing.Size(84, 30);
            this.Cancel.TabIndex = 14;
            this.Cancel.Text = "Cancel";
            this.Cancel.TextDropShadow = true;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            //
            // btnSave
            //
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.BorderColor = System.Drawing.Color.SlateGray;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.FocusRectangleEnabled = false;
            this.btnSave.Image = null;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnSave.ImageBorderEnabled = true;
            this.btnSave.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnSave.ImageDropShadow = false;
            this.btnSave.ImageFocused = null;
            this.btnSave.ImageInactive = null;
            this.btnSave.ImageMouseHoover = null;
            this.btnSave.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageNormal")));
            this.btnSave.ImagePressed = null;
            this.btnSave.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnSave.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnSave.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnSave.Location = new System.Drawing.Point(183, 131);
            this.btnSave.Name = "btnSave";
            this.btnSave.OffsetPressedContent = true;
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save";
            this.btnSave.TextDropShadow = true;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnBrowseEngine
            //
            this.btnBrowseEngine.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowseEngine.BackColor = System.Drawing.Color.White;
            this.btnBrowseEngine.BorderColor = System.Drawing.Color.SlateGray;
            this.btnBrowseEngine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseEngine.FocusRectangleEnabled = false;
            this.btnBrowseEngine.Image = null;
            this.btnBrowseEngine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseEngine.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnBrowseEngine.ImageBorderEnabled = true;
            this.btnBrowseEngine.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnBrowseEngine.ImageDropShadow = false;
            this.btnBrowseEngine.ImageFocused = null;
            this.btnBrowseEngine.ImageInactive = null;
            this.btnBrowseEngine.ImageMouseHoover = null;
            this.btnBrowseEngine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBrowseEngine.ImageNormal")));
            this.btnBrowseEngine.ImagePressed = null;
            this.btnBrowseEngine.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnBrowseEngine.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnBrowseEngine.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnBrowseEngine.Location = new System.Drawing.Point(366, 14);
            this.btnBrowseEngine.Name = "btnBrowseEngine";
            this.btnBrowseEngine.OffsetPressedContent = true;
            this.btnBrowseEngine.Size = new System.Drawing.Size(59, 23);
            this.btnBrowseEngine.TabIndex = 9;
            this.btnBrowseEngine.TextDropShadow = true;
            this.btnBrowseEngine.UseVisualStyleBackColor = true;
            this.btnBrowseEngine.Click += new System.EventHandler(this.btnBrowseEngine_Click);
            //
            // btnConfigure
            //
            this.btnConfigure.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConfigure.BackColor = System.Drawing.Color.White;
            this.btnConfigure.BorderColor = System.Drawing.Color.SlateGray;
            this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigure.FocusRectangleEnabled = false;
            this.btnConfigure.Image = null;
            this.btnConfigure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigure.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnConfigure.ImageBorderEnabled = true;
            this.btnConfigure.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnConfigure.ImageDropShadow = false;
            this.btnConfigure.ImageFocused = null;
            this.btnConfigure.ImageInactive = null;
            this.btnConfigure.ImageMouseHoover = null;
            this.btnConfigure.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnConfigure.ImageNormal")));
            this.btnConfigure.ImagePressed = null;
            this.btnConfigure.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnConfigure.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnConfigure.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnConfigure.Location = new System.Drawing.Point(94, 131);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.OffsetPressedContent = true;
            this.btnConfigure.Size = new System.Drawing.Size(84, 30);
            this.btnConfigure.TabIndex = 8;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.TextDropShadow = true;
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            //
            // FormAddEditEngine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 170);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowseEngine);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.txtEngineArguments);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEnginePassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtEngineUsername);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEngineExe);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 39);
            this.Name = "FormAddEditEngine";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Engine";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEngineExe;
        private System.Windows.Forms.TextBox txtEngineUsername;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEnginePassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEngineArguments;
        private System.Windows.Forms.Label label4;
        private UI.Extensions.ButtonEx btnConfigure;
        private UI.Extensions.ButtonEx btnBrowseEngine;
        private UI.Extensions.ButtonEx btnSave;
        private UI.Extensions.ButtonEx Cancel;
    }
}
