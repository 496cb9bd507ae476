namespace PictureMemoSystem001
{
    partial class FormPMS
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToLightModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToNormalModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.etcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureAndPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textboxTextObserverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLayer1AfterSelectedItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLayer123tAfterSelectedItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelRootFolder = new System.Windows.Forms.Label();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.radioButtonZoom200 = new System.Windows.Forms.RadioButton();
            this.radioButtonZoom100 = new System.Windows.Forms.RadioButton();
            this.radioButtonZoom75 = new System.Windows.Forms.RadioButton();
            this.radioButtonZoom50 = new System.Windows.Forms.RadioButton();
            this.radioButtonZoom150 = new System.Windows.Forms.RadioButton();
            this.labelShow = new System.Windows.Forms.Label();
            this.checkBoxShowText = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLayer2 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLayer3 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLayer1 = new System.Windows.Forms.CheckBox();
            this.groupBoxTargetLayer = new System.Windows.Forms.GroupBox();
            this.radioButtonTargetLayer3 = new System.Windows.Forms.RadioButton();
            this.radioButtonTargetLayer2 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonSaveText = new System.Windows.Forms.Button();
            this.buttonSaveLayer2 = new System.Windows.Forms.Button();
            this.buttonSaveLayer3 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.trackBarAlpha = new System.Windows.Forms.TrackBar();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelAlpha = new System.Windows.Forms.Label();
            this.trackBarPensize = new System.Windows.Forms.TrackBar();
            this.labelPensize = new System.Windows.Forms.Label();
            this.groupBoxPenmode = new System.Windows.Forms.GroupBox();
            this.radioButtonErase = new System.Windows.Forms.RadioButton();
            this.radioButtonDraw = new System.Windows.Forms.RadioButton();
            this.checkBoxAntiAliasing = new System.Windows.Forms.CheckBox();
            this.checkBoxListboxEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifySave = new System.Windows.Forms.CheckBox();
            this.buttonPrintScreenPicturebox = new System.Windows.Forms.Button();
            this.trackBarZoom = new System.Windows.Forms.TrackBar();
            this.labelZoom = new System.Windows.Forms.Label();
            this.buttonFindDaysAgo = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBoxZoom.SuspendLayout();
            this.groupBoxTargetLayer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPensize)).BeginInit();
            this.groupBoxPenmode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modeToolStripMenuItem,
            this.etcToolStripMenuItem,
            this.fontToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(662, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.saveLasterToolStripMenuItem,
            this.toolStripSeparator1,
            this.historyToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.openFolderToolStripMenuItem.Text = "Open Folder ...";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // saveLasterToolStripMenuItem
            // 
            this.saveLasterToolStripMenuItem.Name = "saveLasterToolStripMenuItem";
            this.saveLasterToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.saveLasterToolStripMenuItem.Text = "Save Laster ...";
            this.saveLasterToolStripMenuItem.Click += new System.EventHandler(this.saveLasterToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.historyToolStripMenuItem.Text = "History";
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToLightModeToolStripMenuItem,
            this.goToNormalModeToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.modeToolStripMenuItem.Text = "Mode";
            // 
            // goToLightModeToolStripMenuItem
            // 
            this.goToLightModeToolStripMenuItem.Name = "goToLightModeToolStripMenuItem";
            this.goToLightModeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.goToLightModeToolStripMenuItem.Text = "goToLightMode";
            this.goToLightModeToolStripMenuItem.Click += new System.EventHandler(this.goToLightModeToolStripMenuItem_Click);
            // 
            // goToNormalModeToolStripMenuItem
            // 
            this.goToNormalModeToolStripMenuItem.Name = "goToNormalModeToolStripMenuItem";
            this.goToNormalModeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.goToNormalModeToolStripMenuItem.Text = "goToNormalMode";
            this.goToNormalModeToolStripMenuItem.Click += new System.EventHandler(this.goToNormalModeToolStripMenuItem_Click);
            // 
            // etcToolStripMenuItem
            // 
            this.etcToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getThumbnailsToolStripMenuItem,
            this.captureAndPasteToolStripMenuItem,
            this.textboxTextObserverToolStripMenuItem});
            this.etcToolStripMenuItem.Name = "etcToolStripMenuItem";
            this.etcToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.etcToolStripMenuItem.Text = "Etc";
            // 
            // getThumbnailsToolStripMenuItem
            // 
            this.getThumbnailsToolStripMenuItem.Name = "getThumbnailsToolStripMenuItem";
            this.getThumbnailsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.getThumbnailsToolStripMenuItem.Text = "getThumbnails ...";
            this.getThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.getThumbnailsToolStripMenuItem_Click);
            // 
            // captureAndPasteToolStripMenuItem
            // 
            this.captureAndPasteToolStripMenuItem.Name = "captureAndPasteToolStripMenuItem";
            this.captureAndPasteToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.captureAndPasteToolStripMenuItem.Text = "captureAndPaste ...";
            this.captureAndPasteToolStripMenuItem.Click += new System.EventHandler(this.captureAndPasteToolStripMenuItem_Click);
            // 
            // textboxTextObserverToolStripMenuItem
            // 
            this.textboxTextObserverToolStripMenuItem.Name = "textboxTextObserverToolStripMenuItem";
            this.textboxTextObserverToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.textboxTextObserverToolStripMenuItem.Text = "textboxTextObserver ...";
            this.textboxTextObserverToolStripMenuItem.Click += new System.EventHandler(this.textboxTextObserverToolStripMenuItem_Click);
            // 
            // fontToolStripMenuItem
            // 
            this.fontToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textBoxFontToolStripMenuItem,
            this.listBoxFontToolStripMenuItem});
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            this.fontToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.fontToolStripMenuItem.Text = "Font";
            // 
            // textBoxFontToolStripMenuItem
            // 
            this.textBoxFontToolStripMenuItem.Name = "textBoxFontToolStripMenuItem";
            this.textBoxFontToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.textBoxFontToolStripMenuItem.Text = "textBoxFont ...";
            this.textBoxFontToolStripMenuItem.Click += new System.EventHandler(this.textBoxFontToolStripMenuItem_Click);
            // 
            // listBoxFontToolStripMenuItem
            // 
            this.listBoxFontToolStripMenuItem.Name = "listBoxFontToolStripMenuItem";
            this.listBoxFontToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.listBoxFontToolStripMenuItem.Text = "listBoxFont ...";
            this.listBoxFontToolStripMenuItem.Click += new System.EventHandler(this.listBoxFontToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyLayer1AfterSelectedItemToolStripMenuItem,
            this.copyLayer123tAfterSelectedItemToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // copyLayer1AfterSelectedItemToolStripMenuItem
            // 
            this.copyLayer1AfterSelectedItemToolStripMenuItem.Name = "copyLayer1AfterSelectedItemToolStripMenuItem";
            this.copyLayer1AfterSelectedItemToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.copyLayer1AfterSelectedItemToolStripMenuItem.Text = "CopyLayer1AfterSelectedItem ...";
            this.copyLayer1AfterSelectedItemToolStripMenuItem.Click += new System.EventHandler(this.copyLayer1AfterSelectedItemToolStripMenuItem_Click);
            // 
            // copyLayer123tAfterSelectedItemToolStripMenuItem
            // 
            this.copyLayer123tAfterSelectedItemToolStripMenuItem.Name = "copyLayer123tAfterSelectedItemToolStripMenuItem";
            this.copyLayer123tAfterSelectedItemToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.copyLayer123tAfterSelectedItemToolStripMenuItem.Text = "CopyLayer123tAfterSelectedItem ...";
            this.copyLayer123tAfterSelectedItemToolStripMenuItem.Click += new System.EventHandler(this.copyLayer123tAfterSelectedItemToolStripMenuItem_Click);
            // 
            // labelRootFolder
            // 
            this.labelRootFolder.AutoSize = true;
            this.labelRootFolder.Location = new System.Drawing.Point(-2, 24);
            this.labelRootFolder.Name = "labelRootFolder";
            this.labelRootFolder.Size = new System.Drawing.Size(57, 12);
            this.labelRootFolder.TabIndex = 1;
            this.labelRootFolder.Text = "rootFolder";
            // 
            // groupBoxZoom
            // 
            this.groupBoxZoom.Controls.Add(this.radioButtonZoom200);
            this.groupBoxZoom.Controls.Add(this.radioButtonZoom100);
            this.groupBoxZoom.Controls.Add(this.radioButtonZoom75);
            this.groupBoxZoom.Controls.Add(this.radioButtonZoom50);
            this.groupBoxZoom.Controls.Add(this.radioButtonZoom150);
            this.groupBoxZoom.Location = new System.Drawing.Point(278, 37);
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.groupBoxZoom.Size = new System.Drawing.Size(222, 23);
            this.groupBoxZoom.TabIndex = 2;
            this.groupBoxZoom.TabStop = false;
            this.groupBoxZoom.Text = "zoom";
            // 
            // radioButtonZoom200
            // 
            this.radioButtonZoom200.AutoSize = true;
            this.radioButtonZoom200.Location = new System.Drawing.Point(187, 0);
            this.radioButtonZoom200.Name = "radioButtonZoom200";
            this.radioButtonZoom200.Size = new System.Drawing.Size(41, 16);
            this.radioButtonZoom200.TabIndex = 4;
            this.radioButtonZoom200.TabStop = true;
            this.radioButtonZoom200.Text = "200";
            this.radioButtonZoom200.UseVisualStyleBackColor = true;
            this.radioButtonZoom200.CheckedChanged += new System.EventHandler(this.radioButtonZoom200_CheckedChanged);
            // 
            // radioButtonZoom100
            // 
            this.radioButtonZoom100.AutoSize = true;
            this.radioButtonZoom100.Location = new System.Drawing.Point(106, 0);
            this.radioButtonZoom100.Name = "radioButtonZoom100";
            this.radioButtonZoom100.Size = new System.Drawing.Size(41, 16);
            this.radioButtonZoom100.TabIndex = 3;
            this.radioButtonZoom100.TabStop = true;
            this.radioButtonZoom100.Text = "100";
            this.radioButtonZoom100.UseVisualStyleBackColor = true;
            this.radioButtonZoom100.CheckedChanged += new System.EventHandler(this.radioButtonZoom100_CheckedChanged);
            // 
            // radioButtonZoom75
            // 
            this.radioButtonZoom75.AutoSize = true;
            this.radioButtonZoom75.Location = new System.Drawing.Point(72, 0);
            this.radioButtonZoom75.Name = "radioButtonZoom75";
            this.radioButtonZoom75.Size = new System.Drawing.Size(35, 16);
            this.radioButtonZoom75.TabIndex = 2;
            this.radioButtonZoom75.TabStop = true;
            this.radioButtonZoom75.Text = "75";
            this.radioButtonZoom75.UseVisualStyleBackColor = true;
            this.radioButtonZoom75.CheckedChanged += new System.EventHandler(this.radioButtonZoom75_CheckedChanged);
            // 
            // radioButtonZoom50
            // 
            this.radioButtonZoom50.AutoSize = true;
            this.radioButtonZoom50.Location = new System.Drawing.Point(37, 0);
            this.radioButtonZoom50.Name = "radioButtonZoom50";
            this.radioButtonZoom50.Size = new System.Drawing.Size(35, 16);
            this.radioButtonZoom50.TabIndex = 1;
            this.radioButtonZoom50.TabStop = true;
            this.radioButtonZoom50.Text = "50";
            this.radioButtonZoom50.UseVisualStyleBackColor = true;
            this.radioButtonZoom50.CheckedChanged += new System.EventHandler(this.radioButtonZoom50_CheckedChanged);
            // 
            // radioButtonZoom150
            // 
            this.radioButtonZoom150.AutoSize = true;
            this.radioButtonZoom150.Location = new System.Drawing.Point(147, 0);
            this.radioButtonZoom150.Name = "radioButtonZoom150";
            this.radioButtonZoom150.Size = new System.Drawing.Size(41, 16);
            this.radioButtonZoom150.TabIndex = 0;
            this.radioButtonZoom150.TabStop = true;
            this.radioButtonZoom150.Text = "150";
            this.radioButtonZoom150.UseVisualStyleBackColor = true;
            this.radioButtonZoom150.CheckedChanged += new System.EventHandler(this.radioButtonZoom150_CheckedChanged);
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.Location = new System.Drawing.Point(-1, 37);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(31, 12);
            this.labelShow.TabIndex = 3;
            this.labelShow.Text = "show";
            // 
            // checkBoxShowText
            // 
            this.checkBoxShowText.AutoSize = true;
            this.checkBoxShowText.Location = new System.Drawing.Point(228, 37);
            this.checkBoxShowText.Name = "checkBoxShowText";
            this.checkBoxShowText.Size = new System.Drawing.Size(44, 16);
            this.checkBoxShowText.TabIndex = 4;
            this.checkBoxShowText.Text = "text";
            this.checkBoxShowText.UseVisualStyleBackColor = true;
            this.checkBoxShowText.CheckedChanged += new System.EventHandler(this.checkBoxShowText_CheckedChanged);
            // 
            // checkBoxShowLayer2
            // 
            this.checkBoxShowLayer2.AutoSize = true;
            this.checkBoxShowLayer2.Location = new System.Drawing.Point(100, 37);
            this.checkBoxShowLayer2.Name = "checkBoxShowLayer2";
            this.checkBoxShowLayer2.Size = new System.Drawing.Size(58, 16);
            this.checkBoxShowLayer2.TabIndex = 5;
            this.checkBoxShowLayer2.Text = "Layer2";
            this.checkBoxShowLayer2.UseVisualStyleBackColor = true;
            this.checkBoxShowLayer2.CheckedChanged += new System.EventHandler(this.checkBoxShowLayer2_CheckedChanged);
            // 
            // checkBoxShowLayer3
            // 
            this.checkBoxShowLayer3.AutoSize = true;
            this.checkBoxShowLayer3.Location = new System.Drawing.Point(164, 37);
            this.checkBoxShowLayer3.Name = "checkBoxShowLayer3";
            this.checkBoxShowLayer3.Size = new System.Drawing.Size(58, 16);
            this.checkBoxShowLayer3.TabIndex = 6;
            this.checkBoxShowLayer3.Text = "Layer3";
            this.checkBoxShowLayer3.UseVisualStyleBackColor = true;
            this.checkBoxShowLayer3.CheckedChanged += new System.EventHandler(this.checkBoxShowLayer3_CheckedChanged);
            // 
            // checkBoxShowLayer1
            // 
            this.checkBoxShowLayer1.AutoSize = true;
            this.checkBoxShowLayer1.Location = new System.Drawing.Point(36, 37);
            this.checkBoxShowLayer1.Name = "checkBoxShowLayer1";
            this.checkBoxShowLayer1.Size = new System.Drawing.Size(58, 16);
            this.checkBoxShowLayer1.TabIndex = 7;
            this.checkBoxShowLayer1.Text = "Layer1";
            this.checkBoxShowLayer1.UseVisualStyleBackColor = true;
            this.checkBoxShowLayer1.CheckedChanged += new System.EventHandler(this.checkBoxShowLayer1_CheckedChanged);
            // 
            // groupBoxTargetLayer
            // 
            this.groupBoxTargetLayer.Controls.Add(this.radioButtonTargetLayer3);
            this.groupBoxTargetLayer.Controls.Add(this.radioButtonTargetLayer2);
            this.groupBoxTargetLayer.Location = new System.Drawing.Point(1, 59);
            this.groupBoxTargetLayer.Name = "groupBoxTargetLayer";
            this.groupBoxTargetLayer.Size = new System.Drawing.Size(236, 19);
            this.groupBoxTargetLayer.TabIndex = 8;
            this.groupBoxTargetLayer.TabStop = false;
            this.groupBoxTargetLayer.Text = "targetLayer";
            // 
            // radioButtonTargetLayer3
            // 
            this.radioButtonTargetLayer3.AutoSize = true;
            this.radioButtonTargetLayer3.Location = new System.Drawing.Point(163, 0);
            this.radioButtonTargetLayer3.Name = "radioButtonTargetLayer3";
            this.radioButtonTargetLayer3.Size = new System.Drawing.Size(54, 16);
            this.radioButtonTargetLayer3.TabIndex = 9;
            this.radioButtonTargetLayer3.TabStop = true;
            this.radioButtonTargetLayer3.Text = "layer3";
            this.radioButtonTargetLayer3.UseVisualStyleBackColor = true;
            // 
            // radioButtonTargetLayer2
            // 
            this.radioButtonTargetLayer2.AutoSize = true;
            this.radioButtonTargetLayer2.Location = new System.Drawing.Point(99, 0);
            this.radioButtonTargetLayer2.Name = "radioButtonTargetLayer2";
            this.radioButtonTargetLayer2.Size = new System.Drawing.Size(54, 16);
            this.radioButtonTargetLayer2.TabIndex = 0;
            this.radioButtonTargetLayer2.TabStop = true;
            this.radioButtonTargetLayer2.Text = "layer2";
            this.radioButtonTargetLayer2.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(1, 108);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(236, 174);
            this.textBox1.TabIndex = 9;
            this.textBox1.WordWrap = false;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(1, 288);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(236, 196);
            this.listBox1.TabIndex = 10;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.OldLace;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(243, 108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 376);
            this.panel1.TabIndex = 11;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // buttonSaveText
            // 
            this.buttonSaveText.Location = new System.Drawing.Point(1, 84);
            this.buttonSaveText.Name = "buttonSaveText";
            this.buttonSaveText.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveText.TabIndex = 12;
            this.buttonSaveText.Text = "saveText";
            this.buttonSaveText.UseVisualStyleBackColor = true;
            this.buttonSaveText.Click += new System.EventHandler(this.buttonSaveText_Click);
            // 
            // buttonSaveLayer2
            // 
            this.buttonSaveLayer2.Location = new System.Drawing.Point(83, 83);
            this.buttonSaveLayer2.Name = "buttonSaveLayer2";
            this.buttonSaveLayer2.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveLayer2.TabIndex = 13;
            this.buttonSaveLayer2.Text = "saveLayer2";
            this.buttonSaveLayer2.UseVisualStyleBackColor = true;
            this.buttonSaveLayer2.Click += new System.EventHandler(this.buttonSaveLayer2_Click);
            // 
            // buttonSaveLayer3
            // 
            this.buttonSaveLayer3.Location = new System.Drawing.Point(164, 83);
            this.buttonSaveLayer3.Name = "buttonSaveLayer3";
            this.buttonSaveLayer3.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveLayer3.TabIndex = 14;
            this.buttonSaveLayer3.Text = "saveLayer3";
            this.buttonSaveLayer3.UseVisualStyleBackColor = true;
            this.buttonSaveLayer3.Click += new System.EventHandler(this.buttonSaveLayer3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(567, 27);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(90, 15);
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // trackBarAlpha
            // 
            this.trackBarAlpha.Location = new System.Drawing.Point(558, 48);
            this.trackBarAlpha.Maximum = 255;
            this.trackBarAlpha.Name = "trackBarAlpha";
            this.trackBarAlpha.Size = new System.Drawing.Size(104, 45);
            this.trackBarAlpha.TabIndex = 16;
            this.trackBarAlpha.Value = 5;
            this.trackBarAlpha.ValueChanged += new System.EventHandler(this.trackBarAlpha_ValueChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(538, 27);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 15);
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // labelAlpha
            // 
            this.labelAlpha.AutoSize = true;
            this.labelAlpha.Location = new System.Drawing.Point(532, 59);
            this.labelAlpha.Name = "labelAlpha";
            this.labelAlpha.Size = new System.Drawing.Size(0, 12);
            this.labelAlpha.TabIndex = 18;
            // 
            // trackBarPensize
            // 
            this.trackBarPensize.Location = new System.Drawing.Point(428, 55);
            this.trackBarPensize.Maximum = 32;
            this.trackBarPensize.Minimum = 1;
            this.trackBarPensize.Name = "trackBarPensize";
            this.trackBarPensize.Size = new System.Drawing.Size(104, 45);
            this.trackBarPensize.TabIndex = 19;
            this.trackBarPensize.Value = 1;
            this.trackBarPensize.ValueChanged += new System.EventHandler(this.trackBarPensize_ValueChanged);
            // 
            // labelPensize
            // 
            this.labelPensize.AutoSize = true;
            this.labelPensize.Location = new System.Drawing.Point(416, 60);
            this.labelPensize.Name = "labelPensize";
            this.labelPensize.Size = new System.Drawing.Size(0, 12);
            this.labelPensize.TabIndex = 20;
            // 
            // groupBoxPenmode
            // 
            this.groupBoxPenmode.Controls.Add(this.radioButtonErase);
            this.groupBoxPenmode.Controls.Add(this.radioButtonDraw);
            this.groupBoxPenmode.Location = new System.Drawing.Point(246, 66);
            this.groupBoxPenmode.Name = "groupBoxPenmode";
            this.groupBoxPenmode.Size = new System.Drawing.Size(160, 27);
            this.groupBoxPenmode.TabIndex = 21;
            this.groupBoxPenmode.TabStop = false;
            this.groupBoxPenmode.Text = "penmode";
            // 
            // radioButtonErase
            // 
            this.radioButtonErase.AutoSize = true;
            this.radioButtonErase.Location = new System.Drawing.Point(109, 0);
            this.radioButtonErase.Name = "radioButtonErase";
            this.radioButtonErase.Size = new System.Drawing.Size(51, 16);
            this.radioButtonErase.TabIndex = 1;
            this.radioButtonErase.TabStop = true;
            this.radioButtonErase.Text = "erase";
            this.radioButtonErase.UseVisualStyleBackColor = true;
            this.radioButtonErase.CheckedChanged += new System.EventHandler(this.radioButtonErase_CheckedChanged);
            // 
            // radioButtonDraw
            // 
            this.radioButtonDraw.AutoSize = true;
            this.radioButtonDraw.Location = new System.Drawing.Point(60, 0);
            this.radioButtonDraw.Name = "radioButtonDraw";
            this.radioButtonDraw.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDraw.TabIndex = 0;
            this.radioButtonDraw.TabStop = true;
            this.radioButtonDraw.Text = "draw";
            this.radioButtonDraw.UseVisualStyleBackColor = true;
            this.radioButtonDraw.CheckedChanged += new System.EventHandler(this.radioButtonDraw_CheckedChanged);
            // 
            // checkBoxAntiAliasing
            // 
            this.checkBoxAntiAliasing.AutoSize = true;
            this.checkBoxAntiAliasing.Checked = true;
            this.checkBoxAntiAliasing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAntiAliasing.Location = new System.Drawing.Point(538, 86);
            this.checkBoxAntiAliasing.Name = "checkBoxAntiAliasing";
            this.checkBoxAntiAliasing.Size = new System.Drawing.Size(84, 16);
            this.checkBoxAntiAliasing.TabIndex = 22;
            this.checkBoxAntiAliasing.Text = "antiAliasing";
            this.checkBoxAntiAliasing.UseVisualStyleBackColor = true;
            // 
            // checkBoxListboxEnabled
            // 
            this.checkBoxListboxEnabled.AutoSize = true;
            this.checkBoxListboxEnabled.Checked = true;
            this.checkBoxListboxEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxListboxEnabled.Location = new System.Drawing.Point(7, 488);
            this.checkBoxListboxEnabled.Name = "checkBoxListboxEnabled";
            this.checkBoxListboxEnabled.Size = new System.Drawing.Size(98, 16);
            this.checkBoxListboxEnabled.TabIndex = 23;
            this.checkBoxListboxEnabled.Text = "listboxEnabled";
            this.checkBoxListboxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxListboxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxListboxEnabled_CheckedChanged);
            // 
            // checkBoxNotifySave
            // 
            this.checkBoxNotifySave.AutoSize = true;
            this.checkBoxNotifySave.Checked = true;
            this.checkBoxNotifySave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNotifySave.Location = new System.Drawing.Point(121, 488);
            this.checkBoxNotifySave.Name = "checkBoxNotifySave";
            this.checkBoxNotifySave.Size = new System.Drawing.Size(78, 16);
            this.checkBoxNotifySave.TabIndex = 24;
            this.checkBoxNotifySave.Text = "notifySave";
            this.checkBoxNotifySave.UseVisualStyleBackColor = true;
            // 
            // buttonPrintScreenPicturebox
            // 
            this.buttonPrintScreenPicturebox.Location = new System.Drawing.Point(7, 510);
            this.buttonPrintScreenPicturebox.Name = "buttonPrintScreenPicturebox";
            this.buttonPrintScreenPicturebox.Size = new System.Drawing.Size(147, 23);
            this.buttonPrintScreenPicturebox.TabIndex = 25;
            this.buttonPrintScreenPicturebox.Text = "printScreenPicturebox";
            this.buttonPrintScreenPicturebox.UseVisualStyleBackColor = true;
            this.buttonPrintScreenPicturebox.Click += new System.EventHandler(this.buttonPrintScreenPicturebox_Click);
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Location = new System.Drawing.Point(36, 539);
            this.trackBarZoom.Maximum = 400;
            this.trackBarZoom.Minimum = 20;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(186, 45);
            this.trackBarZoom.TabIndex = 26;
            this.trackBarZoom.Value = 20;
            this.trackBarZoom.Scroll += new System.EventHandler(this.trackBarZoom_Scroll);
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(13, 551);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(0, 12);
            this.labelZoom.TabIndex = 27;
            // 
            // buttonFindDaysAgo
            // 
            this.buttonFindDaysAgo.Location = new System.Drawing.Point(15, 591);
            this.buttonFindDaysAgo.Name = "buttonFindDaysAgo";
            this.buttonFindDaysAgo.Size = new System.Drawing.Size(127, 23);
            this.buttonFindDaysAgo.TabIndex = 28;
            this.buttonFindDaysAgo.Text = "find days ago ...";
            this.buttonFindDaysAgo.UseVisualStyleBackColor = true;
            this.buttonFindDaysAgo.Click += new System.EventHandler(this.buttonFindDaysAgo_Click);
            // 
            // FormPMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 623);
            this.Controls.Add(this.buttonFindDaysAgo);
            this.Controls.Add(this.labelZoom);
            this.Controls.Add(this.trackBarZoom);
            this.Controls.Add(this.buttonPrintScreenPicturebox);
            this.Controls.Add(this.checkBoxNotifySave);
            this.Controls.Add(this.checkBoxListboxEnabled);
            this.Controls.Add(this.checkBoxAntiAliasing);
            this.Controls.Add(this.groupBoxPenmode);
            this.Controls.Add(this.labelPensize);
            this.Controls.Add(this.trackBarPensize);
            this.Controls.Add(this.labelAlpha);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.trackBarAlpha);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.buttonSaveLayer3);
            this.Controls.Add(this.buttonSaveLayer2);
            this.Controls.Add(this.buttonSaveText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBoxTargetLayer);
            this.Controls.Add(this.checkBoxShowLayer1);
            this.Controls.Add(this.checkBoxShowLayer3);
            this.Controls.Add(this.checkBoxShowLayer2);
            this.Controls.Add(this.checkBoxShowText);
            this.Controls.Add(this.labelShow);
            this.Controls.Add(this.groupBoxZoom);
            this.Controls.Add(this.labelRootFolder);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormPMS";
            this.Text = "Picture Memo System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPMS_FormClosing);
            this.Resize += new System.EventHandler(this.FormPMS_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBoxZoom.ResumeLayout(false);
            this.groupBoxZoom.PerformLayout();
            this.groupBoxTargetLayer.ResumeLayout(false);
            this.groupBoxTargetLayer.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPensize)).EndInit();
            this.groupBoxPenmode.ResumeLayout(false);
            this.groupBoxPenmode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.Label labelRootFolder;
        private System.Windows.Forms.GroupBox groupBoxZoom;
        private System.Windows.Forms.RadioButton radioButtonZoom100;
        private System.Windows.Forms.RadioButton radioButtonZoom75;
        private System.Windows.Forms.RadioButton radioButtonZoom50;
        private System.Windows.Forms.RadioButton radioButtonZoom150;
        private System.Windows.Forms.Label labelShow;
        private System.Windows.Forms.CheckBox checkBoxShowText;
        private System.Windows.Forms.CheckBox checkBoxShowLayer2;
        private System.Windows.Forms.CheckBox checkBoxShowLayer3;
        private System.Windows.Forms.CheckBox checkBoxShowLayer1;
        private System.Windows.Forms.GroupBox groupBoxTargetLayer;
        private System.Windows.Forms.RadioButton radioButtonTargetLayer3;
        private System.Windows.Forms.RadioButton radioButtonTargetLayer2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonSaveText;
        private System.Windows.Forms.Button buttonSaveLayer2;
        private System.Windows.Forms.Button buttonSaveLayer3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TrackBar trackBarAlpha;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label labelAlpha;
        private System.Windows.Forms.TrackBar trackBarPensize;
        private System.Windows.Forms.Label labelPensize;
        private System.Windows.Forms.GroupBox groupBoxPenmode;
        private System.Windows.Forms.RadioButton radioButtonErase;
        private System.Windows.Forms.RadioButton radioButtonDraw;
        private System.Windows.Forms.CheckBox checkBoxAntiAliasing;
        private System.Windows.Forms.ToolStripMenuItem saveLasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToLightModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem etcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getThumbnailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToNormalModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureAndPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textBoxFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listBoxFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLayer1AfterSelectedItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLayer123tAfterSelectedItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textboxTextObserverToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxListboxEnabled;
        private System.Windows.Forms.CheckBox checkBoxNotifySave;
        private System.Windows.Forms.Button buttonPrintScreenPicturebox;
        private System.Windows.Forms.RadioButton radioButtonZoom200;
        private System.Windows.Forms.TrackBar trackBarZoom;
        private System.Windows.Forms.Label labelZoom;
        private System.Windows.Forms.Button buttonFindDaysAgo;
    }
}
