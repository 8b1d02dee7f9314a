namespace GalriRa
{
    partial class FormEngineOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEngineOptions));
            this.btnSave = new GalriRa.UI.Extensions.ButtonEx();
            this.btnDefaults = new GalriRa.UI.Extensions.ButtonEx();
            this.btnCancel = new GalriRa.UI.Extensions.ButtonEx();
            this.btnReset = new GalriRa.UI.Extensions.ButtonEx();
            this.txtEngineName = new System.Windows.Forms.TextBox();
            this.txtEngineAuthor = new System.Windows.Forms.TextBox();
            this.olvOptions = new BrightIdeasSoftware.ObjectListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvOptions)).BeginInit();
            this.SuspendLayout();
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
            this.btnSave.Location = new System.Drawing.Point(224, 426);
            this.btnSave.Name = "btnSave";
            this.btnSave.OffsetPressedContent = true;
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.TextDropShadow = true;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDefaults
            // 
            this.btnDefaults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDefaults.BackColor = System.Drawing.Color.White;
            this.btnDefaults.BorderColor = System.Drawing.Color.SlateGray;
            this.btnDefaults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaults.FocusRectangleEnabled = false;
            this.btnDefaults.Image = null;
            this.btnDefaults.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefaults.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnDefaults.ImageBorderEnabled = true;
            this.btnDefaults.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnDefaults.ImageDropShadow = false;
            this.btnDefaults.ImageFocused = null;
            this.btnDefaults.ImageInactive = null;
            this.btnDefaults.ImageMouseHoover = null;
            this.btnDefaults.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDefaults.ImageNormal")));
            this.btnDefaults.ImagePressed = null;
            this.btnDefaults.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnDefaults.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnDefaults.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnDefaults.Location = new System.Drawing.Point(48, 426);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.OffsetPressedContent = true;
            this.btnDefaults.Size = new System.Drawing.Size(84, 30);
            this.btnDefaults.TabIndex = 13;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.TextDropShadow = true;
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.SlateGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FocusRectangleEnabled = false;
            this.btnCancel.Image = null;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.ImageBorderEnabled = true;
            this.btnCancel.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnCancel.ImageDropShadow = false;
            this.btnCancel.ImageFocused = null;
            this.btnCancel.ImageInactive = null;
            this.btnCancel.ImageMouseHoover = null;
            this.btnCancel.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageNormal")));
            this.btnCancel.ImagePressed = null;
            this.btnCancel.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnCancel.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Location = new System.Drawing.Point(312, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OffsetPressedContent = true;
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextDropShadow = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReset.BackColor = System.Drawing.Color.White;
            this.btnReset.BorderColor = System.Drawing.Color.SlateGray;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.FocusRectangleEnabled = false;
            this.btnReset.Image = null;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnReset.ImageBorderEnabled = true;
            this.btnReset.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnReset.ImageDropShadow = false;
            this.btnReset.ImageFocused = null;
            this.btnReset.ImageInactive = null;
            this.btnReset.ImageMouseHoover = null;
            this.btnReset.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnReset.ImageNormal")));
            this.btnReset.ImagePressed = null;
            this.btnReset.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnReset.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnReset.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnReset.Location = new System.Drawing.Point(136, 426);
            this.btnReset.Name = "btnReset";
            this.btnReset.OffsetPressedContent = true;
            this.btnReset.Size = new System.Drawing.Size(84, 30);
            this.btnReset.TabIndex = 16;
            this.btnReset.Text = "Reset";
            this.btnReset.TextDropShadow = true;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtEngineName
            // 
            this.txtEngineName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEngineName.Location = new System.Drawing.Point(62, 13);
            this.txtEngineName.Name = "txtEngineName";
            this.txtEngineName.ReadOnly = true;
            this.txtEngineName.Size = new System.Drawing.Size(377, 20);
            this.txtEngineName.TabIndex = 17;
            // 
            // txtEngineAuthor
            // 
            this.txtEngineAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineAuthor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEngineAuthor.Location = new System.Drawing.Point(62, 39);
            this.txtEngineAuthor.Name = "txtEngineAuthor";
            this.txtEngineAuthor.ReadOnly = true;
            this.txtEngineAuthor.Size = new System.Drawing.Size(377, 20);
            this.txtEngineAuthor.TabIndex = 18;
            // 
            // olvOptions
            // 
            this.olvOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvOptions.AutoArrange = false;
            this.olvOptions.CellEditUseWholeCell = false;
            this.olvOptions.CopySelectionOnControlCUsesDragSource = false;
            this.olvOptions.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOptions.FullRowSelect = true;
            this.olvOptions.GridLines = true;
            this.olvOptions.HasCollapsibleGroups = false;
            this.olvOptions.HideSelection = false;
            this.olvOptions.Location = new System.Drawing.Point(13, 65);
            this.olvOptions.Name = "olvOptions";
            this.olvOptions.ShowGroups = false;
            this.olvOptions.Size = new System.Drawing.Size(426, 349);
            this.olvOptions.TabIndex = 15;
            this.olvOptions.UseCompatibleStateImageBehavior = false;
            this.olvOptions.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Engine:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Author:";
            // 
            // FormEngineOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 464);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtEngineAuthor);
            this.Controls.Add(this.txtEngineName);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.olvOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(369, 425);
            this.Name = "FormEngineOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Engine Options";
            ((System.ComponentModel.ISupportInitialize)(this.olvOptions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GalriRa.UI.Extensions.ButtonEx btnSave;
        private GalriRa.UI.Extensions.ButtonEx btnDefaults;
        private GalriRa.UI.Extensions.ButtonEx btnCancel;
        private BrightIdeasSoftware.ObjectListView olvOptions;
        private GalriRa.UI.Extensions.ButtonEx btnReset;
        private System.Windows.Forms.TextBox txtEngineName;
        private System.Windows.Forms.TextBox txtEngineAuthor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
