namespace BelnoTo {
    partial class MainForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.tsbNewFile = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGroup = new System.Windows.Forms.ToolStripButton();
            this.tsbNewAddress = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDetail = new System.Windows.Forms.ToolStripButton();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCsvExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemFile4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemBack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemMainToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemAddressToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemHelp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddress = new System.Windows.Forms.ToolStrip();
            this.tslAddressNo = new System.Windows.Forms.ToolStripLabel();
            this.tscAddressNo = new System.Windows.Forms.ToolStripComboBox();
            this.tslKind = new System.Windows.Forms.ToolStripLabel();
            this.tscKind = new System.Windows.Forms.ToolStripComboBox();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslBlank = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslOther = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCapsLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslNumLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslScrollLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvMain = new BelnoTo.DataGridViewEx();
            this.contextMenuDGV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAddressAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddressDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.tsEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIFax = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFax = new System.Windows.Forms.ToolStripMenuItem();
            this.tsIPFax = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.toolAddress.SuspendLayout();
            this.stsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.contextMenuDGV.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dgvMain);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolMain);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mnuMain);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolAddress);
            // 
            // toolMain
            // 
            this.toolMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewFile,
            this.tsbOpen,
            this.tsbImport,
            this.tsbSave,
            this.tsbSeparator1,
            this.tsbGroup,
            this.tsbNewAddress,
            this.tsbDelete,
            this.tsbSeparator2,
            this.tsbDetail});
            resources.ApplyResources(this.toolMain, "toolMain");
            this.toolMain.Name = "toolMain";
            // 
            // tsbNewFile
            // 
            this.tsbNewFile.AutoToolTip = false;
            this.tsbNewFile.BackColor = System.Drawing.SystemColors.Control;
            this.tsbNewFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNewFile.Image = global::BelnoTo.Properties.Resources.ToolBarNewFile;
            this.tsbNewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbNewFile, "tsbNewFile");
            this.tsbNewFile.Margin = new System.Windows.Forms.Padding(1);
            this.tsbNewFile.Name = "tsbNewFile";
            this.tsbNewFile.Padding = new System.Windows.Forms.Padding(1);
            this.tsbNewFile.Click += new System.EventHandler(this.mnuItemNew_Click);
            this.tsbNewFile.MouseEnter += new System.EventHandler(this.tsbNewFile_MouseEnter);
            this.tsbNewFile.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbOpen
            // 
            this.tsbOpen.AutoToolTip = false;
            this.tsbOpen.BackColor = System.Drawing.SystemColors.Control;
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::BelnoTo.Properties.Resources.ToolBarOpen;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbOpen, "tsbOpen");
            this.tsbOpen.Margin = new System.Windows.Forms.Padding(1);
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Padding = new System.Windows.Forms.Padding(1);
            this.tsbOpen.Click += new System.EventHandler(this.mnuItemOpen_Click);
            this.tsbOpen.MouseEnter += new System.EventHandler(this.tsbOpen_MouseEnter);
            this.tsbOpen.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbImport
            // 
            this.tsbImport.AutoToolTip = false;
            this.tsbImport.BackColor = System.Drawing.SystemColors.Control;
            this.tsbImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImport.Image = global::BelnoTo.Properties.Resources.ToolBarImport;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbImport, "tsbImport");
            this.tsbImport.Margin = new System.Windows.Forms.Padding(1);
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Padding = new System.Windows.Forms.Padding(1);
            this.tsbImport.Click += new System.EventHandler(this.mnuItemImport_Click);
            this.tsbImport.MouseEnter += new System.EventHandler(this.tsbImport_MouseEnter);
            this.tsbImport.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoToolTip = false;
            this.tsbSave.BackColor = System.Drawing.SystemColors.Control;
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::BelnoTo.Properties.Resources.ToolBarSave;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.Margin = new System.Windows.Forms.Padding(1);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Padding = new System.Windows.Forms.Padding(1);
            this.tsbSave.Click += new System.EventHandler(this.mnuItemSave_Click);
            this.tsbSave.MouseEnter += new System.EventHandler(this.tsbSave_MouseEnter);
            this.tsbSave.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbSeparator1
            // 
            resources.ApplyResources(this.tsbSeparator1, "tsbSeparator1");
            this.tsbSeparator1.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSeparator1.Name = "tsbSeparator1";
            // 
            // tsbGroup
            // 
            this.tsbGroup.AutoToolTip = false;
            this.tsbGroup.BackColor = System.Drawing.SystemColors.Control;
            this.tsbGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGroup.Image = global::BelnoTo.Properties.Resources.ToolBarGroup;
            this.tsbGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbGroup, "tsbGroup");
            this.tsbGroup.Margin = new System.Windows.Forms.Padding(1);
            this.tsbGroup.Name = "tsbGroup";
            this.tsbGroup.Padding = new System.Windows.Forms.Padding(1);
            this.tsbGroup.Click += new System.EventHandler(this.mnuItemGroup_Click);
            this.tsbGroup.MouseEnter += new System.EventHandler(this.tsbGroup_MouseEnter);
            this.tsbGroup.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbNewAddress
            // 
            this.tsbNewAddress.AutoToolTip = false;
            this.tsbNewAddress.BackColor = System.Drawing.SystemColors.Control;
            this.tsbNewAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNewAddress.Image = global::BelnoTo.Properties.Resources.ToolBarNew;
            this.tsbNewAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbNewAddress, "tsbNewAddress");
            this.tsbNewAddress.Margin = new System.Windows.Forms.Padding(1);
            this.tsbNewAddress.Name = "tsbNewAddress";
            this.tsbNewAddress.Padding = new System.Windows.Forms.Padding(1);
            this.tsbNewAddress.Click += new System.EventHandler(this.mnuItemAddress_Click);
            this.tsbNewAddress.MouseEnter += new System.EventHandler(this.tsbNewAddress_MouseEnter);
            this.tsbNewAddress.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoToolTip = false;
            this.tsbDelete.BackColor = System.Drawing.SystemColors.Control;
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::BelnoTo.Properties.Resources.ToolBarDelete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbDelete, "tsbDelete");
            this.tsbDelete.Margin = new System.Windows.Forms.Padding(1);
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Padding = new System.Windows.Forms.Padding(1);
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            this.tsbDelete.MouseEnter += new System.EventHandler(this.tsbDelete_MouseEnter);
            this.tsbDelete.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsbSeparator2
            // 
            resources.ApplyResources(this.tsbSeparator2, "tsbSeparator2");
            this.tsbSeparator2.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSeparator2.Name = "tsbSeparator2";
            // 
            // tsbDetail
            // 
            this.tsbDetail.AutoToolTip = false;
            this.tsbDetail.BackColor = System.Drawing.SystemColors.Control;
            this.tsbDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDetail.Image = global::BelnoTo.Properties.Resources.ToolBarDetails;
            this.tsbDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.tsbDetail, "tsbDetail");
            this.tsbDetail.Margin = new System.Windows.Forms.Padding(1);
            this.tsbDetail.Name = "tsbDetail";
            this.tsbDetail.Padding = new System.Windows.Forms.Padding(1);
            this.tsbDetail.Click += new System.EventHandler(this.tsbDetail_Click);
            this.tsbDetail.MouseEnter += new System.EventHandler(this.tsbDetail_MouseEnter);
            this.tsbDetail.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuMain
            // 
            this.mnuMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile,
            this.mnuItemEdit,
            this.mnuItemTool,
            this.mnuItemHelp});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuItemFile
            // 
            this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemNew,
            this.mnuItemOpen,
            this.mnuItemClose,
            this.mnuItemSeparator1,
            this.mnuItemImport,
            this.mnuItemSeparator2,
            this.mnuItemSave,
            this.mnuItemSaveAs,
            this.mnuItemCsvExport,
            this.mnuItemSeparator3,
            this.mnuItemFile1,
            this.mnuItemFile2,
            this.mnuItemFile3,
            this.mnuItemFile4,
            this.mnuItemSeparator4,
            this.mnuItemExit});
            this.mnuItemFile.Name = "mnuItemFile";
            resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
            // 
            // mnuItemNew
            // 
            this.mnuItemNew.Name = "mnuItemNew";
            resources.ApplyResources(this.mnuItemNew, "mnuItemNew");
            this.mnuItemNew.Click += new System.EventHandler(this.mnuItemNew_Click);
            this.mnuItemNew.MouseEnter += new System.EventHandler(this.tsbNewFile_MouseEnter);
            this.mnuItemNew.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemNew_Paint);
            this.mnuItemNew.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemOpen
            // 
            this.mnuItemOpen.Name = "mnuItemOpen";
            resources.ApplyResources(this.mnuItemOpen, "mnuItemOpen");
            this.mnuItemOpen.Click += new System.EventHandler(this.mnuItemOpen_Click);
            this.mnuItemOpen.MouseEnter += new System.EventHandler(this.tsbOpen_MouseEnter);
            this.mnuItemOpen.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemOpen_Paint);
            this.mnuItemOpen.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemClose
            // 
            this.mnuItemClose.Name = "mnuItemClose";
            resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
            this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
            this.mnuItemClose.MouseEnter += new System.EventHandler(this.mnuItemClose_MouseEnter);
            this.mnuItemClose.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemClose_Paint);
            this.mnuItemClose.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator1
            // 
            this.mnuItemSeparator1.Name = "mnuItemSeparator1";
            resources.ApplyResources(this.mnuItemSeparator1, "mnuItemSeparator1");
            // 
            // mnuItemImport
            // 
            this.mnuItemImport.Name = "mnuItemImport";
            resources.ApplyResources(this.mnuItemImport, "mnuItemImport");
            this.mnuItemImport.Click += new System.EventHandler(this.mnuItemImport_Click);
            this.mnuItemImport.MouseEnter += new System.EventHandler(this.tsbImport_MouseEnter);
            this.mnuItemImport.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemImport_Paint);
            this.mnuItemImport.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator2
            // 
            this.mnuItemSeparator2.Name = "mnuItemSeparator2";
            resources.ApplyResources(this.mnuItemSeparator2, "mnuItemSeparator2");
            // 
            // mnuItemSave
            // 
            this.mnuItemSave.Name = "mnuItemSave";
            resources.ApplyResources(this.mnuItemSave, "mnuItemSave");
            this.mnuItemSave.Click += new System.EventHandler(this.mnuItemSave_Click);
            this.mnuItemSave.MouseEnter += new System.EventHandler(this.tsbSave_MouseEnter);
            this.mnuItemSave.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemSave_Paint);
            this.mnuItemSave.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSaveAs
            // 
            this.mnuItemSaveAs.Name = "mnuItemSaveAs";
            resources.ApplyResources(this.mnuItemSaveAs, "mnuItemSaveAs");
            this.mnuItemSaveAs.Click += new System.EventHandler(this.mnuItemSaveAs_Click);
            this.mnuItemSaveAs.MouseEnter += new System.EventHandler(this.mnuItemSaveAs_MouseEnter);
            this.mnuItemSaveAs.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemSaveAs_Paint);
            this.mnuItemSaveAs.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemCsvExport
            // 
            this.mnuItemCsvExport.Name = "mnuItemCsvExport";
            resources.ApplyResources(this.mnuItemCsvExport, "mnuItemCsvExport");
            this.mnuItemCsvExport.Click += new System.EventHandler(this.mnuItemCsvExport_Click);
            this.mnuItemCsvExport.MouseEnter += new System.EventHandler(this.mnuItemCsvExport_MouseEnter);
            this.mnuItemCsvExport.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemCsvExport_Paint);
            this.mnuItemCsvExport.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator3
            // 
            this.mnuItemSeparator3.Name = "mnuItemSeparator3";
            resources.ApplyResources(this.mnuItemSeparator3, "mnuItemSeparator3");
            // 
            // mnuItemFile1
            // 
            this.mnuItemFile1.Name = "mnuItemFile1";
            resources.ApplyResources(this.mnuItemFile1, "mnuItemFile1");
            this.mnuItemFile1.Click += new System.EventHandler(this.mnuItemFile1_Click);
            this.mnuItemFile1.MouseEnter += new System.EventHandler(this.mnuItemFile1_MouseEnter);
            this.mnuItemFile1.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemFile1_Paint);
            this.mnuItemFile1.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemFile2
            // 
            this.mnuItemFile2.Name = "mnuItemFile2";
            resources.ApplyResources(this.mnuItemFile2, "mnuItemFile2");
            this.mnuItemFile2.Click += new System.EventHandler(this.mnuItemFile2_Click);
            this.mnuItemFile2.MouseEnter += new System.EventHandler(this.mnuItemFile1_MouseEnter);
            this.mnuItemFile2.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemFile1_Paint);
            this.mnuItemFile2.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemFile3
            // 
            this.mnuItemFile3.Name = "mnuItemFile3";
            resources.ApplyResources(this.mnuItemFile3, "mnuItemFile3");
            this.mnuItemFile3.Click += new System.EventHandler(this.mnuItemFile3_Click);
            this.mnuItemFile3.MouseEnter += new System.EventHandler(this.mnuItemFile1_MouseEnter);
            this.mnuItemFile3.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemFile1_Paint);
            this.mnuItemFile3.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemFile4
            // 
            this.mnuItemFile4.Name = "mnuItemFile4";
            resources.ApplyResources(this.mnuItemFile4, "mnuItemFile4");
            this.mnuItemFile4.Click += new System.EventHandler(this.mnuItemFile4_Click);
            this.mnuItemFile4.MouseEnter += new System.EventHandler(this.mnuItemFile1_MouseEnter);
            this.mnuItemFile4.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemFile1_Paint);
            this.mnuItemFile4.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator4
            // 
            this.mnuItemSeparator4.Name = "mnuItemSeparator4";
            resources.ApplyResources(this.mnuItemSeparator4, "mnuItemSeparator4");
            // 
            // mnuItemExit
            // 
            this.mnuItemExit.Name = "mnuItemExit";
            resources.ApplyResources(this.mnuItemExit, "mnuItemExit");
            this.mnuItemExit.Click += new System.EventHandler(this.mnuItemExit_Click);
            this.mnuItemExit.MouseEnter += new System.EventHandler(this.mnuItemExit_MouseEnter);
            this.mnuItemExit.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemExit_Paint);
            this.mnuItemExit.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemEdit
            // 
            this.mnuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemBack,
            this.mnuItemSeparator5,
            this.mnuItemCut,
            this.mnuItemCopy,
            this.mnuItemPaste,
            this.mnuItemSeparator6,
            this.mnuItemSearch,
            this.mnuItemReplace});
            this.mnuItemEdit.Name = "mnuItemEdit";
            resources.ApplyResources(this.mnuItemEdit, "mnuItemEdit");
            // 
            // mnuItemBack
            // 
            this.mnuItemBack.Name = "mnuItemBack";
            resources.ApplyResources(this.mnuItemBack, "mnuItemBack");
            this.mnuItemBack.Click += new System.EventHandler(this.mnuItemBack_Click);
            this.mnuItemBack.MouseEnter += new System.EventHandler(this.mnuItemBack_MouseEnter);
            this.mnuItemBack.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemBack_Paint);
            this.mnuItemBack.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator5
            // 
            this.mnuItemSeparator5.Name = "mnuItemSeparator5";
            resources.ApplyResources(this.mnuItemSeparator5, "mnuItemSeparator5");
            // 
            // mnuItemCut
            // 
            this.mnuItemCut.Name = "mnuItemCut";
            resources.ApplyResources(this.mnuItemCut, "mnuItemCut");
            this.mnuItemCut.Click += new System.EventHandler(this.mnuItemCut_Click);
            this.mnuItemCut.MouseEnter += new System.EventHandler(this.mnuItemCut_MouseEnter);
            this.mnuItemCut.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemCut_Paint);
            this.mnuItemCut.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemCopy
            // 
            this.mnuItemCopy.Name = "mnuItemCopy";
            resources.ApplyResources(this.mnuItemCopy, "mnuItemCopy");
            this.mnuItemCopy.Click += new System.EventHandler(this.mnuItemCopy_Click);
            this.mnuItemCopy.MouseEnter += new System.EventHandler(this.mnuItemCopy_MouseEnter);
            this.mnuItemCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemCopy_Paint);
            this.mnuItemCopy.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemPaste
            // 
            this.mnuItemPaste.Name = "mnuItemPaste";
            resources.ApplyResources(this.mnuItemPaste, "mnuItemPaste");
            this.mnuItemPaste.Click += new System.EventHandler(this.mnuItemPaste_Click);
            this.mnuItemPaste.MouseEnter += new System.EventHandler(this.mnuItemPaste_MouseEnter);
            this.mnuItemPaste.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemPaste_Paint);
            this.mnuItemPaste.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator6
            // 
            this.mnuItemSeparator6.Name = "mnuItemSeparator6";
            resources.ApplyResources(this.mnuItemSeparator6, "mnuItemSeparator6");
            // 
            // mnuItemSearch
            // 
            this.mnuItemSearch.Name = "mnuItemSearch";
            resources.ApplyResources(this.mnuItemSearch, "mnuItemSearch");
            this.mnuItemSearch.Click += new System.EventHandler(this.mnuItemSerach_Click);
            this.mnuItemSearch.MouseEnter += new System.EventHandler(this.mnuItemSearch_MouseEnter);
            this.mnuItemSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemSearch_Paint);
            this.mnuItemSearch.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemReplace
            // 
            this.mnuItemReplace.Name = "mnuItemReplace";
            resources.ApplyResources(this.mnuItemReplace, "mnuItemReplace");
            this.mnuItemReplace.Click += new System.EventHandler(this.mnuItemReplace_Click);
            this.mnuItemReplace.MouseEnter += new System.EventHandler(this.mnuItemReplace_MouseEnter);
            this.mnuItemReplace.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemReplace_Paint);
            this.mnuItemReplace.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemTool
            // 
            this.mnuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemToolBar,
            this.mnuItemSeparator7,
            this.mnuItemGroup,
            this.mnuItemAddress,
            this.mnuItemSeparator8,
            this.mnuItemCheck,
            this.mnuItemSetting});
            this.mnuItemTool.Name = "mnuItemTool";
            resources.ApplyResources(this.mnuItemTool, "mnuItemTool");
            // 
            // mnuItemToolBar
            // 
            this.mnuItemToolBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemMainToolBar,
            this.mnuItemAddressToolBar});
            this.mnuItemToolBar.Name = "mnuItemToolBar";
            resources.ApplyResources(this.mnuItemToolBar, "mnuItemToolBar");
            this.mnuItemToolBar.MouseEnter += new System.EventHandler(this.mnuItemToolBar_MouseEnter);
            this.mnuItemToolBar.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemToolBar_Paint);
            this.mnuItemToolBar.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemMainToolBar
            // 
            this.mnuItemMainToolBar.Checked = true;
            this.mnuItemMainToolBar.CheckOnClick = true;
            this.mnuItemMainToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuItemMainToolBar.Name = "mnuItemMainToolBar";
            resources.ApplyResources(this.mnuItemMainToolBar, "mnuItemMainToolBar");
            this.mnuItemMainToolBar.CheckStateChanged += new System.EventHandler(this.mnuItemMainToolBar_CheckStateChanged);
            this.mnuItemMainToolBar.MouseEnter += new System.EventHandler(this.mnuItemMainToolBar_MouseEnter);
            this.mnuItemMainToolBar.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemMainToolBar_Paint);
            this.mnuItemMainToolBar.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemAddressToolBar
            // 
            this.mnuItemAddressToolBar.Checked = true;
            this.mnuItemAddressToolBar.CheckOnClick = true;
            this.mnuItemAddressToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuItemAddressToolBar.Name = "mnuItemAddressToolBar";
            resources.ApplyResources(this.mnuItemAddressToolBar, "mnuItemAddressToolBar");
            this.mnuItemAddressToolBar.CheckStateChanged += new System.EventHandler(this.mnuItemAddressToolBar_CheckStateChanged);
            this.mnuItemAddressToolBar.MouseEnter += new System.EventHandler(this.mnuItemAddressToolBar_MouseEnter);
            this.mnuItemAddressToolBar.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemAddressToolBar_Paint);
            this.mnuItemAddressToolBar.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator7
            // 
            this.mnuItemSeparator7.Name = "mnuItemSeparator7";
            resources.ApplyResources(this.mnuItemSeparator7, "mnuItemSeparator7");
            // 
            // mnuItemGroup
            // 
            this.mnuItemGroup.Name = "mnuItemGroup";
            resources.ApplyResources(this.mnuItemGroup, "mnuItemGroup");
            this.mnuItemGroup.Click += new System.EventHandler(this.mnuItemGroup_Click);
            this.mnuItemGroup.MouseEnter += new System.EventHandler(this.tsbGroup_MouseEnter);
            this.mnuItemGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemGroup_Paint);
            this.mnuItemGroup.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemAddress
            // 
            this.mnuItemAddress.Name = "mnuItemAddress";
            resources.ApplyResources(this.mnuItemAddress, "mnuItemAddress");
            this.mnuItemAddress.Click += new System.EventHandler(this.mnuItemAddress_Click);
            this.mnuItemAddress.MouseEnter += new System.EventHandler(this.tsbNewAddress_MouseEnter);
            this.mnuItemAddress.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemAddress_Paint);
            this.mnuItemAddress.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSeparator8
            // 
            this.mnuItemSeparator8.Name = "mnuItemSeparator8";
            resources.ApplyResources(this.mnuItemSeparator8, "mnuItemSeparator8");
            // 
            // mnuItemCheck
            // 
            this.mnuItemCheck.Name = "mnuItemCheck";
            resources.ApplyResources(this.mnuItemCheck, "mnuItemCheck");
            this.mnuItemCheck.Click += new System.EventHandler(this.mnuItemCheck_Click);
            this.mnuItemCheck.MouseEnter += new System.EventHandler(this.mnuItemCheck_MouseEnter);
            this.mnuItemCheck.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemCheck_Paint);
            this.mnuItemCheck.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemSetting
            // 
            this.mnuItemSetting.Name = "mnuItemSetting";
            resources.ApplyResources(this.mnuItemSetting, "mnuItemSetting");
            this.mnuItemSetting.Click += new System.EventHandler(this.mnuItemSetting_Click);
            this.mnuItemSetting.MouseEnter += new System.EventHandler(this.mnuItemSetting_MouseEnter);
            this.mnuItemSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemSetting_Paint);
            this.mnuItemSetting.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // mnuItemHelp
            // 
            this.mnuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemHelp2,
            this.mnuItemVersion});
            this.mnuItemHelp.Name = "mnuItemHelp";
            resources.ApplyResources(this.mnuItemHelp, "mnuItemHelp");
            // 
            // mnuItemHelp2
            // 
            this.mnuItemHelp2.Name = "mnuItemHelp2";
            resources.ApplyResources(this.mnuItemHelp2, "mnuItemHelp2");
            this.mnuItemHelp2.Click += new System.EventHandler(this.mnuItemHelp2_Click);
            // 
            // mnuItemVersion
            // 
            this.mnuItemVersion.Name = "mnuItemVersion";
            resources.ApplyResources(this.mnuItemVersion, "mnuItemVersion");
            this.mnuItemVersion.Click += new System.EventHandler(this.mnuItemVersion_Click);
            this.mnuItemVersion.MouseEnter += new System.EventHandler(this.mnuItemVersion_MouseEnter);
            this.mnuItemVersion.Paint += new System.Windows.Forms.PaintEventHandler(this.mnuItemVersion_Paint);
            this.mnuItemVersion.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // toolAddress
            // 
            this.toolAddress.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslAddressNo,
            this.tscAddressNo,
            this.tslKind,
            this.tscKind});
            resources.ApplyResources(this.toolAddress, "toolAddress");
            this.toolAddress.Name = "toolAddress";
            // 
            // tslAddressNo
            // 
            this.tslAddressNo.Name = "tslAddressNo";
            resources.ApplyResources(this.tslAddressNo, "tslAddressNo");
            // 
            // tscAddressNo
            // 
            this.tscAddressNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscAddressNo.Items.AddRange(new object[] {
            "すべて",
            "宛先表1",
            "宛先表2",
            "宛先表3",
            "宛先表4",
            "宛先表5",
            "宛先表6",
            "宛先表7",
            "宛先表8",
            "宛先表9",
            "宛先表10"});
            this.tscAddressNo.Name = "tscAddressNo";
            resources.ApplyResources(this.tscAddressNo, "tscAddressNo");
            this.tscAddressNo.SelectedIndexChanged += new System.EventHandler(this.tscAddressNo_SelectedIndexChanged);
            this.tscAddressNo.Enter += new System.EventHandler(this.tscAddressNo_Enter);
            this.tscAddressNo.MouseEnter += new System.EventHandler(this.tscAddressNo_MouseEnter);
            this.tscAddressNo.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tslKind
            // 
            this.tslKind.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.tslKind.Name = "tslKind";
            resources.ApplyResources(this.tslKind, "tslKind");
            // 
            // tscKind
            // 
            this.tscKind.BackColor = System.Drawing.SystemColors.Menu;
            this.tscKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscKind.Name = "tscKind";
            resources.ApplyResources(this.tscKind, "tscKind");
            this.tscKind.SelectedIndexChanged += new System.EventHandler(this.tscKind_SelectedIndexChanged);
            this.tscKind.Enter += new System.EventHandler(this.tscKind_Enter);
            this.tscKind.MouseEnter += new System.EventHandler(this.tscKind_MouseEnter);
            this.tscKind.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // stsMain
            // 
            this.stsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel,
            this.tsslBlank,
            this.tsslOther,
            this.tsslCapsLock,
            this.tsslNumLock,
            this.tsslScrollLock});
            resources.ApplyResources(this.stsMain, "stsMain");
            this.stsMain.Name = "stsMain";
            // 
            // tssLabel
            // 
            this.tssLabel.Name = "tssLabel";
            resources.ApplyResources(this.tssLabel, "tssLabel");
            this.tssLabel.Spring = true;
            // 
            // tsslBlank
            // 
            this.tsslBlank.AutoToolTip = true;
            this.tsslBlank.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslBlank.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.tsslBlank.Margin = new System.Windows.Forms.Padding(0, 6, 0, 2);
            this.tsslBlank.Name = "tsslBlank";
            resources.ApplyResources(this.tsslBlank, "tsslBlank");
            // 
            // tsslOther
            // 
            this.tsslOther.AutoToolTip = true;
            this.tsslOther.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslOther.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslOther.Margin = new System.Windows.Forms.Padding(0, 6, 0, 2);
            this.tsslOther.Name = "tsslOther";
            resources.ApplyResources(this.tsslOther, "tsslOther");
            // 
            // tsslCapsLock
            // 
            this.tsslCapsLock.AutoToolTip = true;
            this.tsslCapsLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslCapsLock.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.tsslCapsLock.Margin = new System.Windows.Forms.Padding(0, 6, 0, 2);
            this.tsslCapsLock.Name = "tsslCapsLock";
            resources.ApplyResources(this.tsslCapsLock, "tsslCapsLock");
            // 
            // tsslNumLock
            // 
            this.tsslNumLock.AutoToolTip = true;
            this.tsslNumLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslNumLock.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslNumLock.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tsslNumLock.Name = "tsslNumLock";
            resources.ApplyResources(this.tsslNumLock, "tsslNumLock");
            // 
            // tsslScrollLock
            // 
            this.tsslScrollLock.AutoToolTip = true;
            this.tsslScrollLock.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsslScrollLock.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.tsslScrollLock.Margin = new System.Windows.Forms.Padding(0, 6, 0, 2);
            this.tsslScrollLock.Name = "tsslScrollLock";
            resources.ApplyResources(this.tsslScrollLock, "tsslScrollLock");
            // 
            // dgvMain
            // 
            this.dgvMain.AllowDrop = true;
            this.dgvMain.ContextMenuStrip = this.contextMenuDGV;
            this.dgvMain.AlignController = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvMain, "dgvMain");
            this.dgvMain.HighlightSelectedRowHeaderCell = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMain_CellBeginEdit);
            this.dgvMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellEndEdit);
            this.dgvMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellEnter);
            this.dgvMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellLeave);
            this.dgvMain.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMain_CellMouseClick);
            this.dgvMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellValueChanged);
            this.dgvMain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvMain_RowsAdded);
            this.dgvMain.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMain_RowsRemoved);
            this.dgvMain.SelectionChanged += new System.EventHandler(this.dgvMain_SelectionChanged);
            this.dgvMain.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvMain_UserAddedRow);
            this.dgvMain.SizeChanged += new System.EventHandler(this.dgvMain_SizeChanged);
            this.dgvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvMain_DragDrop);
            this.dgvMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvMain_DragEnter);
            this.dgvMain.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvMain_Paint);
            this.dgvMain.DoubleClick += new System.EventHandler(this.dgvMain_DoubleClick);
            this.dgvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMain_KeyDown);
            // 
            // contextMenuDGV
            // 
            this.contextMenuDGV.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuDGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUndo,
            this.toolStripSeparator1,
            this.tsCut,
            this.tsCopy,
            this.tsPaste,
            this.toolStripSeparator2,
            this.tsNewGroup,
            this.tsAddressAdd,
            this.toolStripSeparator3,
            this.tsAddressDel,
            this.toolStripSeparator4,
            this.tsDetails});
            this.contextMenuDGV.Name = "contextMenuDGV";
            resources.ApplyResources(this.contextMenuDGV, "contextMenuDGV");
            // 
            // tsUndo
            // 
            this.tsUndo.Name = "tsUndo";
            resources.ApplyResources(this.tsUndo, "tsUndo");
            this.tsUndo.Click += new System.EventHandler(this.mnuItemBack_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsCut
            // 
            this.tsCut.Name = "tsCut";
            resources.ApplyResources(this.tsCut, "tsCut");
            this.tsCut.Click += new System.EventHandler(this.mnuItemCut_Click);
            // 
            // tsCopy
            // 
            this.tsCopy.Name = "tsCopy";
            resources.ApplyResources(this.tsCopy, "tsCopy");
            this.tsCopy.Click += new System.EventHandler(this.mnuItemCopy_Click);
            // 
            // tsPaste
            // 
            this.tsPaste.Name = "tsPaste";
            resources.ApplyResources(this.tsPaste, "tsPaste");
            this.tsPaste.Click += new System.EventHandler(this.mnuItemPaste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsNewGroup
            // 
            this.tsNewGroup.Name = "tsNewGroup";
            resources.ApplyResources(this.tsNewGroup, "tsNewGroup");
            this.tsNewGroup.Click += new System.EventHandler(this.mnuItemGroup_Click);
            // 
            // tsAddressAdd
            // 
            this.tsAddressAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsEmail,
            this.tsIFax,
            this.tsFax,
            this.tsIPFax,
            this.tsFile});
            this.tsAddressAdd.Name = "tsAddressAdd";
            resources.ApplyResources(this.tsAddressAdd, "tsAddressAdd");
            this.tsAddressAdd.Click += new System.EventHandler(this.mnuItemAddress_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsAddressDel
            // 
            this.tsAddressDel.Name = "tsAddressDel";
            resources.ApplyResources(this.tsAddressDel, "tsAddressDel");
            this.tsAddressDel.Click += new System.EventHandler(this.tsbDelete_Click);
            this.tsAddressDel.MouseEnter += new System.EventHandler(this.tsbDelete_MouseEnter);
            this.tsAddressDel.Paint += new System.Windows.Forms.PaintEventHandler(this.tsAddressDel_Paint);
            this.tsAddressDel.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsDetails
            // 
            this.tsDetails.Name = "tsDetails";
            resources.ApplyResources(this.tsDetails, "tsDetails");
            this.tsDetails.Click += new System.EventHandler(this.tsbDetail_Click);
            this.tsDetails.MouseEnter += new System.EventHandler(this.tsbDetail_MouseEnter);
            this.tsDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.tsDetails_Paint);
            this.tsDetails.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsEmail
            // 
            this.tsEmail.Name = "tsEmail";
            resources.ApplyResources(this.tsEmail, "tsEmail");
            this.tsEmail.Click += new System.EventHandler(this.tsAddress_Click);
            this.tsEmail.MouseEnter += new System.EventHandler(this.tsEmail_MouseEnter);
            this.tsEmail.Paint += new System.Windows.Forms.PaintEventHandler(this.tsEmail_Paint);
            this.tsEmail.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsIFax
            // 
            this.tsIFax.Name = "tsIFax";
            resources.ApplyResources(this.tsIFax, "tsIFax");
            this.tsIFax.Click += new System.EventHandler(this.tsAddress_Click);
            this.tsIFax.MouseEnter += new System.EventHandler(this.tsIFax_MouseEnter);
            this.tsIFax.Paint += new System.Windows.Forms.PaintEventHandler(this.tsIFax_Paint);
            this.tsIFax.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsFax
            // 
            this.tsFax.Name = "tsFax";
            resources.ApplyResources(this.tsFax, "tsFax");
            this.tsFax.Click += new System.EventHandler(this.tsAddress_Click);
            this.tsFax.MouseEnter += new System.EventHandler(this.tsFax_MouseEnter);
            this.tsFax.Paint += new System.Windows.Forms.PaintEventHandler(this.tsFax_Paint);
            this.tsFax.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsIPFax
            // 
            this.tsIPFax.Name = "tsIPFax";
            resources.ApplyResources(this.tsIPFax, "tsIPFax");
            this.tsIPFax.Click += new System.EventHandler(this.tsAddress_Click);
            this.tsIPFax.MouseEnter += new System.EventHandler(this.tsIPFax_MouseEnter);
            this.tsIPFax.Paint += new System.Windows.Forms.PaintEventHandler(this.tsIPFax_Paint);
            this.tsIPFax.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // tsFile
            // 
            this.tsFile.Name = "tsFile";
            resources.ApplyResources(this.tsFile, "tsFile");
            this.tsFile.Click += new System.EventHandler(this.tsAddress_Click);
            this.tsFile.MouseEnter += new System.EventHandler(this.tsFile_MouseEnter);
            this.tsFile.Paint += new System.Windows.Forms.PaintEventHandler(this.tsFile_Paint);
            this.tsFile.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::BelnoTo.Properties.Resources.DGVReadyRow;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.toolAddress.ResumeLayout(false);
            this.toolAddress.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.contextMenuDGV.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripButton tsbNewFile;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        private System.Windows.Forms.ToolStrip toolAddress;
        private System.Windows.Forms.ToolStripLabel tslAddressNo;
        private System.Windows.Forms.ToolStripComboBox tscAddressNo;
        private System.Windows.Forms.ToolStripLabel tslKind;
        private System.Windows.Forms.ToolStripComboBox tscKind;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.ToolStripMenuItem mnuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemTool;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelp;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator tsbSeparator1;
        private System.Windows.Forms.ToolStripButton tsbGroup;
        private System.Windows.Forms.ToolStripButton tsbNewAddress;
        private System.Windows.Forms.ToolStripSeparator tsbSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuItemNew;
        private System.Windows.Forms.ToolStripMenuItem mnuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemImport;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSave;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile1;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile2;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile3;
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile4;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuItemExit;
        private System.Windows.Forms.ToolStripMenuItem mnuItemBack;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCut;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuItemPaste;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuItemReplace;
        private System.Windows.Forms.ToolStripMenuItem mnuItemToolBar;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAddress;
        private System.Windows.Forms.ToolStripSeparator mnuItemSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCheck;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem mnuItemMainToolBar;
        private System.Windows.Forms.ToolStripMenuItem mnuItemAddressToolBar;
        private System.Windows.Forms.ToolStripStatusLabel tsslBlank;
        private System.Windows.Forms.ToolStripStatusLabel tsslOther;
        private System.Windows.Forms.ToolStripStatusLabel tsslCapsLock;
        private System.Windows.Forms.ToolStripStatusLabel tsslNumLock;
        private System.Windows.Forms.ToolStripStatusLabel tsslScrollLock;
        private System.Windows.Forms.ContextMenuStrip contextMenuDGV;
        private System.Windows.Forms.ToolStripMenuItem tsUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsCut;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsNewGroup;
        private System.Windows.Forms.ToolStripMenuItem tsAddressAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsAddressDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsDetails;
        private System.Windows.Forms.ToolStripMenuItem tsEmail;
        private System.Windows.Forms.ToolStripMenuItem tsIFax;
        private System.Windows.Forms.ToolStripMenuItem tsFax;
        private System.Windows.Forms.ToolStripMenuItem tsFile;
        public DataGridViewEx dgvMain;
        private System.Windows.Forms.ToolStripMenuItem mnuItemCsvExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripMenuItem tsIPFax;
        private System.Windows.Forms.ToolStripMenuItem mnuItemHelp2;

    }
}
