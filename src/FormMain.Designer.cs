namespace GalriRa
{
    partial class FormMain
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuMain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSwitchingMode = new System.Windows.Forms.ComboBox();
            this.txtEngineName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxShowHashOption = new System.Windows.Forms.CheckBox();
            this.checkBoxShowThreadsOption = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddEngine = new GalriRa.UI.Extensions.ButtonEx();
            this.olvEngines = new BrightIdeasSoftware.ObjectListView();
            this.btnCreateChimeraUciEngine = new GalriRa.UI.Extensions.ButtonEx();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEngines)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "configure.png");
            this.imageList1.Images.SetKeyName(1, "x.png");
            this.imageList1.Images.SetKeyName(2, "plus.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMain});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuMain
            // 
            this.menuMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLoad,
            this.toolStripSeparator1,
            this.menuItemExit});
            this.menuMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(102, 20);
            this.menuMain.Text = "GalriRa";
            // 
            // menuItemLoad
            // 
            this.menuItemLoad.Name = "menuItemLoad";
            this.menuItemLoad.Size = new System.Drawing.Size(102, 22);
            this.menuItemLoad.Text = "Load";
            this.menuItemLoad.Click += new System.EventHandler(this.menuItemLoad_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(99, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(102, 22);
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBoxSwitchingMode);
            this.groupBox1.Controls.Add(this.txtEngineName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBoxShowHashOption);
            this.groupBox1.Controls.Add(this.checkBoxShowThreadsOption);
            this.groupBox1.Location = new System.Drawing.Point(12, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 86);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Chimera Properties    ";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(338, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Switching Mode:";
            // 
            // comboBoxSwitchingMode
            // 
            this.comboBoxSwitchingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSwitchingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSwitchingMode.FormattingEnabled = true;
            this.comboBoxSwitchingMode.Location = new System.Drawing.Point(430, 21);
            this.comboBoxSwitchingMode.Name = "comboBoxSwitchingMode";
            this.comboBoxSwitchingMode.Size = new System.Drawing.Size(160, 21);
            this.comboBoxSwitchingMode.TabIndex = 25;
            // 
            // txtEngineName
            // 
            this.txtEngineName.Location = new System.Drawing.Point(89, 22);
            this.txtEngineName.Name = "txtEngineName";
            this.txtEngineName.Size = new System.Drawing.Size(217, 20);
            this.txtEngineName.TabIndex = 24;
            this.txtEngineName.Text = "GalriRa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Engine Name:";
            // 
            // checkBoxShowHashOption
            // 
            this.checkBoxShowHashOption.AutoSize = true;
            this.checkBoxShowHashOption.Location = new System.Drawing.Point(338, 57);
            this.checkBoxShowHashOption.Name = "checkBoxShowHashOption";
            this.checkBoxShowHashOption.Size = new System.Drawing.Size(113, 17);
            this.checkBoxShowHashOption.TabIndex = 22;
            this.checkBoxShowHashOption.Text = "Show Hash option";
            this.checkBoxShowHashOption.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowThreadsOption
            // 
            this.checkBoxShowThreadsOption.AutoSize = true;
            this.checkBoxShowThreadsOption.Location = new System.Drawing.Point(10, 57);
            this.checkBoxShowThreadsOption.Name = "checkBoxShowThreadsOption";
            this.checkBoxShowThreadsOption.Size = new System.Drawing.Size(127, 17);
            this.checkBoxShowThreadsOption.TabIndex = 21;
            this.checkBoxShowThreadsOption.Text = "Show Threads option";
            this.checkBoxShowThreadsOption.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnAddEngine);
            this.groupBox2.Controls.Add(this.olvEngines);
            this.groupBox2.Location = new System.Drawing.Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 199);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Chimera Engines    ";
            // 
            // btnAddEngine
            // 
            this.btnAddEngine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddEngine.BackColor = System.Drawing.Color.White;
            this.btnAddEngine.BorderColor = System.Drawing.Color.SlateGray;
            this.btnAddEngine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddEngine.FocusRectangleEnabled = false;
            this.btnAddEngine.Image = null;
            this.btnAddEngine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEngine.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnAddEngine.ImageBorderEnabled = true;
            this.btnAddEngine.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnAddEngine.ImageDropShadow = false;
            this.btnAddEngine.ImageFocused = null;
            this.btnAddEngine.ImageInactive = null;
            this.btnAddEngine.ImageMouseHoover = null;
            this.btnAddEngine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddEngine.ImageNormal")));
            this.btnAddEngine.ImagePressed = null;
            this.btnAddEngine.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnAddEngine.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnAddEngine.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnAddEngine.Location = new System.Drawing.Point(464, 15);
            this.btnAddEngine.Name = "btnAddEngine";
            this.btnAddEngine.OffsetPressedContent = true;
            this.btnAddEngine.Size = new System.Drawing.Size(126, 33);
            this.btnAddEngine.TabIndex = 11;
            this.btnAddEngine.Text = "Add UCI Engine";
            this.btnAddEngine.TextDropShadow = true;
            this.btnAddEngine.UseVisualStyleBackColor = false;
            this.btnAddEngine.Click += new System.EventHandler(this.btnAddEngine_Click);
            // 
            // olvEngines
            // 
            this.olvEngines.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvEngines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvEngines.AutoArrange = false;
            this.olvEngines.CellEditUseWholeCell = false;
            this.olvEngines.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEngines.FullRowSelect = true;
            this.olvEngines.GridLines = true;
            this.olvEngines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvEngines.HideSelection = false;
            this.olvEngines.Location = new System.Drawing.Point(10, 54);
            this.olvEngines.MultiSelect = false;
            this.olvEngines.Name = "olvEngines";
            this.olvEngines.ShowGroups = false;
            this.olvEngines.ShowItemToolTips = true;
            this.olvEngines.Size = new System.Drawing.Size(580, 137);
            this.olvEngines.TabIndex = 3;
            this.olvEngines.UseCompatibleStateImageBehavior = false;
            this.olvEngines.UseHotItem = true;
            this.olvEngines.View = System.Windows.Forms.View.Details;
            // 
            // btnCreateChimeraUciEngine
            // 
            this.btnCreateChimeraUciEngine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCreateChimeraUciEngine.BackColor = System.Drawing.Color.White;
            this.btnCreateChimeraUciEngine.BorderColor = System.Drawing.Color.SlateGray;
            this.btnCreateChimeraUciEngine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateChimeraUciEngine.FocusRectangleEnabled = false;
            this.btnCreateChimeraUciEngine.Image = null;
            this.btnCreateChimeraUciEngine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateChimeraUciEngine.ImageBorderColor = System.Drawing.Color.Transparent;
            this.btnCreateChimeraUciEngine.ImageBorderEnabled = true;
            this.btnCreateChimeraUciEngine.ImageDrawMode = GalriRa.UI.Extensions.ImageDrawMode.Scale;
            this.btnCreateChimeraUciEngine.ImageDropShadow = false;
            this.btnCreateChimeraUciEngine.ImageFocused = null;
            this.btnCreateChimeraUciEngine.ImageInactive = null;
            this.btnCreateChimeraUciEngine.ImageMouseHoover = null;
            this.btnCreateChimeraUciEngine.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnCreateChimeraUciEngine.ImageNormal")));
            this.btnCreateChimeraUciEngine.ImagePressed = null;
            this.btnCreateChimeraUciEngine.InnerBorderColor = System.Drawing.Color.SlateGray;
            this.btnCreateChimeraUciEngine.InnerBorderColor_Focus = System.Drawing.Color.LightSteelBlue;
            this.btnCreateChimeraUciEngine.InnerBorderColor_MouseHoover = System.Drawing.Color.LightSteelBlue;
            this.btnCreateChimeraUciEngine.Location = new System.Drawing.Point(223, 328);
            this.btnCreateChimeraUciEngine.Name = "btnCreateChimeraUciEngine";
            this.btnCreateChimeraUciEngine.OffsetPressedContent = true;
            this.btnCreateChimeraUciEngine.Size = new System.Drawing.Size(177, 37);
            this.btnCreateChimeraUciEngine.TabIndex = 4;
            this.btnCreateChimeraUciEngine.Text = "Create GalriRa Engine";
            this.btnCreateChimeraUciEngine.TextDropShadow = true;
            this.btnCreateChimeraUciEngine.UseVisualStyleBackColor = false;
            this.btnCreateChimeraUciEngine.Click += new System.EventHandler(this.btnCreateChimeraUciEngine_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 371);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCreateChimeraUciEngine);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 550);
            this.MinimumSize = new System.Drawing.Size(640, 410);
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GalriRa GUI 2.00";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvEngines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.Extensions.ButtonEx btnCreateChimeraUciEngine;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuItemLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxShowHashOption;
        private System.Windows.Forms.CheckBox checkBoxShowThreadsOption;
        private System.Windows.Forms.TextBox txtEngineName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxSwitchingMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private BrightIdeasSoftware.OLVColumn _olvColumnEngineName;
        private BrightIdeasSoftware.ObjectListView olvEngines;
        private BrightIdeasSoftware.OLVColumn _olvColumnEngineAuthor;
        private BrightIdeasSoftware.OLVColumn _olvColumnSwitchingFrom;
        private BrightIdeasSoftware.OLVColumn _olvColumnConfigure;
        private BrightIdeasSoftware.OLVColumn _olvColumnDelete;
        private UI.Extensions.ButtonEx btnAddEngine;
    }
}
