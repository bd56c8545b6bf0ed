namespace GenericLevelEditor
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.levelTabControl = new GenericLevelEditor.LevelTabControl();
            this.objectSpriteSplitContainer = new System.Windows.Forms.SplitContainer();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tileMap = new GenericLevelEditor.TileMap();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tileMapComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tileMapZoomComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.tileMapGridButton = new System.Windows.Forms.ToolStripButton();
            this.spriteListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newLevelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLevelAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectEditingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foreground1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foregroundLayer2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundTiled1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundTiled2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spriteEditingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorLayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gamePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tilesetEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spriteEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.characterEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.newProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.brushToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fillToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.layer1ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.layer2ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.layer3ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.layer4ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.spriteLayerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.startEntryPointToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.goalPointToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.playLevelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.projectTreeView = new GenericLevelEditor.ProjectTreeView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripZoomBar = new GenericLevelEditor.ToolStripTrackBar();
            this.statusStripZoomLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectSpriteSplitContainer)).BeginInit();
            this.objectSpriteSplitContainer.Panel1.SuspendLayout();
            this.objectSpriteSplitContainer.Panel2.SuspendLayout();
            this.objectSpriteSplitContainer.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.levelTabControl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.objectSpriteSplitContainer);
            this.splitContainer1.Size = new System.Drawing.Size(854, 445);
            this.splitContainer1.SplitterDistance = 608;
            this.splitContainer1.TabIndex = 1;
            // 
            // levelTabControl
            // 
            this.levelTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.levelTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.levelTabControl.Location = new System.Drawing.Point(0, 0);
            this.levelTabControl.Name = "levelTabControl";
            this.levelTabControl.Padding = new System.Drawing.Point(20, 5);
            this.levelTabControl.SelectedIndex = 0;
            this.levelTabControl.Size = new System.Drawing.Size(608, 445);
            this.levelTabControl.TabIndex = 1;
            this.levelTabControl.SelectedIndexChanged += new System.EventHandler(this.levelTabControl_SelectedIndexChanged);
            // 
            // objectSpriteSplitContainer
            // 
            this.objectSpriteSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objectSpriteSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectSpriteSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.objectSpriteSplitContainer.Name = "objectSpriteSplitContainer";
            this.objectSpriteSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // objectSpriteSplitContainer.Panel1
            // 
            this.objectSpriteSplitContainer.Panel1.Controls.Add(this.toolStripContainer1);
            // 
            // objectSpriteSplitContainer.Panel2
            // 
            this.objectSpriteSplitContainer.Panel2.Controls.Add(this.spriteListView);
            this.objectSpriteSplitContainer.Size = new System.Drawing.Size(242, 445);
            this.objectSpriteSplitContainer.SplitterDistance = 270;
            this.objectSpriteSplitContainer.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tileMap);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(240, 243);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(240, 268);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            // 
            // tileMap
            // 
            this.tileMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileMap.Location = new System.Drawing.Point(0, 0);
            this.tileMap.MultipleSelected = false;
            this.tileMap.Name = "tileMap";
            this.tileMap.Objects = null;
            this.tileMap.SelectionRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tileMap.ShowGrid = false;
            this.tileMap.Size = new System.Drawing.Size(240, 243);
            this.tileMap.TabIndex = 0;
            this.tileMap.Tileset = null;
            this.tileMap.Zoom = 0F;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tileMapComboBox,
            this.toolStripSeparator9,
            this.tileMapZoomComboBox,
            this.tileMapGridButton});
            this.toolStrip2.Location = new System.Drawing.Point(3, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(237, 25);
            this.toolStrip2.TabIndex = 0;
            // 
            // tileMapComboBox
            // 
            this.tileMapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tileMapComboBox.Name = "tileMapComboBox";
            this.tileMapComboBox.Size = new System.Drawing.Size(121, 25);
            this.tileMapComboBox.SelectedIndexChanged += new System.EventHandler(this.tileMapComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tileMapZoomComboBox
            // 
            this.tileMapZoomComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tileMapZoomComboBox.Items.AddRange(new object[] {
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%"});
            this.tileMapZoomComboBox.Name = "tileMapZoomComboBox";
            this.tileMapZoomComboBox.Size = new System.Drawing.Size(75, 25);
            this.tileMapZoomComboBox.SelectedIndexChanged += new System.EventHandler(this.tileMapZoomComboBox_SelectedIndexChanged);
            // 
            // tileMapGridButton
            // 
            this.tileMapGridButton.Checked = true;
            this.tileMapGridButton.CheckOnClick = true;
            this.tileMapGridButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tileMapGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tileMapGridButton.Image = global::GenericLevelEditor.Properties.Resources.grid_icon;
            this.tileMapGridButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tileMapGridButton.Name = "tileMapGridButton";
            this.tileMapGridButton.Size = new System.Drawing.Size(23, 20);
            this.tileMapGridButton.Text = "toolStripButton1";
            this.tileMapGridButton.ToolTipText = "Grid";
            this.tileMapGridButton.Click += new System.EventHandler(this.tileMapGridButton_Click);
            // 
            // spriteListView
            // 
            this.spriteListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descColumnHeader});
            this.spriteListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spriteListView.HideSelection = false;
            this.spriteListView.Location = new System.Drawing.Point(0, 0);
            this.spriteListView.MultiSelect = false;
            this.spriteListView.Name = "spriteListView";
            this.spriteListView.Size = new System.Drawing.Size(240, 169);
            this.spriteListView.TabIndex = 0;
            this.spriteListView.TileSize = new System.Drawing.Size(300, 60);
            this.spriteListView.UseCompatibleStateImageBehavior = false;
            this.spriteListView.View = System.Windows.Forms.View.Tile;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.gameToolStripMenuItem,
            this.contentToolStripMenuItem,
            this.levelToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1060, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.saveLevelToolStripMenuItem,
            this.saveLevelAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.newLevelToolStripMenuItem1});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Image = global::GenericLevelEditor.Properties.Resources.new_project_icon;
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.newProjectToolStripMenuItem.Text = "Project...";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // newLevelToolStripMenuItem1
            // 
            this.newLevelToolStripMenuItem1.Image = global::GenericLevelEditor.Properties.Resources.new_level_icon;
            this.newLevelToolStripMenuItem1.Name = "newLevelToolStripMenuItem1";
            this.newLevelToolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.newLevelToolStripMenuItem1.Text = "Level...";
            this.newLevelToolStripMenuItem1.Click += new System.EventHandler(this.newLevelToolStripMenuItem1_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Image = global::GenericLevelEditor.Properties.Resources.open_level_icon;
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openProjectToolStripMenuItem.Text = "Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // saveLevelToolStripMenuItem
            // 
            this.saveLevelToolStripMenuItem.Image = global::GenericLevelEditor.Properties.Resources.save_icon;
            this.saveLevelToolStripMenuItem.Name = "saveLevelToolStripMenuItem";
            this.saveLevelToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveLevelToolStripMenuItem.Text = "Save Level...";
            this.saveLevelToolStripMenuItem.Click += new System.EventHandler(this.saveLevelToolStripMenuItem_Click);
            // 
            // saveLevelAsToolStripMenuItem
            // 
            this.saveLevelAsToolStripMenuItem.Name = "saveLevelAsToolStripMenuItem";
            this.saveLevelAsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveLevelAsToolStripMenuItem.Text = "Save Level As...";
            this.saveLevelAsToolStripMenuItem.Click += new System.EventHandler(this.saveLevelAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objectEditingModeToolStripMenuItem,
            this.spriteEditingModeToolStripMenuItem,
            this.toolStripSeparator3,
            this.changeLayerToolStripMenuItem,
            this.toolStripSeparator8});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // objectEditingModeToolStripMenuItem
            // 
            this.objectEditingModeToolStripMenuItem.Checked = true;
            this.objectEditingModeToolStripMenuItem.CheckOnClick = true;
            this.objectEditingModeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objectEditingModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.foreground1ToolStripMenuItem,
            this.foregroundLayer2ToolStripMenuItem,
            this.backgroundTiled1ToolStripMenuItem,
            this.backgroundTiled2ToolStripMenuItem});
            this.objectEditingModeToolStripMenuItem.Name = "objectEditingModeToolStripMenuItem";
            this.objectEditingModeToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.objectEditingModeToolStripMenuItem.Text = "Object Editing Mode";
            this.objectEditingModeToolStripMenuItem.Click += new System.EventHandler(this.objectEditingModeToolStripMenuItem_Click);
            // 
            // foreground1ToolStripMenuItem
            // 
            this.foreground1ToolStripMenuItem.Checked = true;
            this.foreground1ToolStripMenuItem.CheckOnClick = true;
            this.foreground1ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.foreground1ToolStripMenuItem.Name = "foreground1ToolStripMenuItem";
            this.foreground1ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.foreground1ToolStripMenuItem.Text = "[1] Foreground Layer 1";
            this.foreground1ToolStripMenuItem.Click += new System.EventHandler(this.foreground1ToolStripMenuItem_Click);
            // 
            // foregroundLayer2ToolStripMenuItem
            // 
            this.foregroundLayer2ToolStripMenuItem.CheckOnClick = true;
            this.foregroundLayer2ToolStripMenuItem.Name = "foregroundLayer2ToolStripMenuItem";
            this.foregroundLayer2ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.foregroundLayer2ToolStripMenuItem.Text = "[2] Foreground Layer 2";
            this.foregroundLayer2ToolStripMenuItem.Click += new System.EventHandler(this.foregroundLayer2ToolStripMenuItem_Click);
            // 
            // backgroundTiled1ToolStripMenuItem
            // 
            this.backgroundTiled1ToolStripMenuItem.CheckOnClick = true;
            this.backgroundTiled1ToolStripMenuItem.Name = "backgroundTiled1ToolStripMenuItem";
            this.backgroundTiled1ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.backgroundTiled1ToolStripMenuItem.Text = "[3] Background Tiled 1";
            this.backgroundTiled1ToolStripMenuItem.Click += new System.EventHandler(this.backgroundTiled1ToolStripMenuItem_Click);
            // 
            // backgroundTiled2ToolStripMenuItem
            // 
            this.backgroundTiled2ToolStripMenuItem.CheckOnClick = true;
            this.backgroundTiled2ToolStripMenuItem.Name = "backgroundTiled2ToolStripMenuItem";
            this.backgroundTiled2ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.backgroundTiled2ToolStripMenuItem.Text = "[4] Background Tiled 2";
            this.backgroundTiled2ToolStripMenuItem.Click += new System.EventHandler(this.backgroundTiled2ToolStripMenuItem_Click);
            // 
            // spriteEditingModeToolStripMenuItem
            // 
            this.spriteEditingModeToolStripMenuItem.CheckOnClick = true;
            this.spriteEditingModeToolStripMenuItem.Name = "spriteEditingModeToolStripMenuItem";
            this.spriteEditingModeToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.spriteEditingModeToolStripMenuItem.Text = "Sprite Editing Mode";
            this.spriteEditingModeToolStripMenuItem.Click += new System.EventHandler(this.spriteEditingModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(180, 6);
            // 
            // changeLayerToolStripMenuItem
            // 
            this.changeLayerToolStripMenuItem.Name = "changeLayerToolStripMenuItem";
            this.changeLayerToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.changeLayerToolStripMenuItem.Text = "Change Layer...";
            this.changeLayerToolStripMenuItem.Click += new System.EventHandler(this.changeLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(180, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tileGridToolStripMenuItem,
            this.colorLayersToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // tileGridToolStripMenuItem
            // 
            this.tileGridToolStripMenuItem.Checked = true;
            this.tileGridToolStripMenuItem.CheckOnClick = true;
            this.tileGridToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tileGridToolStripMenuItem.Name = "tileGridToolStripMenuItem";
            this.tileGridToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.tileGridToolStripMenuItem.Text = "Tile Grid";
            this.tileGridToolStripMenuItem.Click += new System.EventHandler(this.tileGridToolStripMenuItem_Click);
            // 
            // colorLayersToolStripMenuItem
            // 
            this.colorLayersToolStripMenuItem.CheckOnClick = true;
            this.colorLayersToolStripMenuItem.Name = "colorLayersToolStripMenuItem";
            this.colorLayersToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.colorLayersToolStripMenuItem.Text = "Color Layers";
            this.colorLayersToolStripMenuItem.Click += new System.EventHandler(this.colorLayersToolStripMenuItem_Click);
            // 
            // gameToolStripMenuItem
            // 
            this.gameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gamePropertiesToolStripMenuItem});
            this.gameToolStripMenuItem.Name = "gameToolStripMenuItem";
            this.gameToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.gameToolStripMenuItem.Text = "Game";
            // 
            // gamePropertiesToolStripMenuItem
            // 
            this.gamePropertiesToolStripMenuItem.Name = "gamePropertiesToolStripMenuItem";
            this.gamePropertiesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.gamePropertiesToolStripMenuItem.Text = "Game Properties...";
            this.gamePropertiesToolStripMenuItem.Click += new System.EventHandler(this.gamePropertiesToolStripMenuItem_Click);
            // 
            // contentToolStripMenuItem
            // 
            this.contentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tilesetEditorToolStripMenuItem,
            this.spriteEditorToolStripMenuItem,
            this.characterEditorToolStripMenuItem});
            this.contentToolStripMenuItem.Name = "contentToolStripMenuItem";
            this.contentToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.contentToolStripMenuItem.Text = "Content";
            // 
            // tilesetEditorToolStripMenuItem
            // 
            this.tilesetEditorToolStripMenuItem.Name = "tilesetEditorToolStripMenuItem";
            this.tilesetEditorToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.tilesetEditorToolStripMenuItem.Text = "Tileset Editor...";
            this.tilesetEditorToolStripMenuItem.Click += new System.EventHandler(this.tilesetEditorToolStripMenuItem_Click);
            // 
            // spriteEditorToolStripMenuItem
            // 
            this.spriteEditorToolStripMenuItem.Name = "spriteEditorToolStripMenuItem";
            this.spriteEditorToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.spriteEditorToolStripMenuItem.Text = "Sprite Editor...";
            this.spriteEditorToolStripMenuItem.Click += new System.EventHandler(this.spriteEditorToolStripMenuItem_Click);
            // 
            // characterEditorToolStripMenuItem
            // 
            this.characterEditorToolStripMenuItem.Name = "characterEditorToolStripMenuItem";
            this.characterEditorToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.characterEditorToolStripMenuItem.Text = "Character Editor...";
            this.characterEditorToolStripMenuItem.Click += new System.EventHandler(this.characterEditorToolStripMenuItem_Click);
            // 
            // levelToolStripMenuItem
            // 
            this.levelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelPropertiesToolStripMenuItem,
            this.backgroundSettingsToolStripMenuItem});
            this.levelToolStripMenuItem.Name = "levelToolStripMenuItem";
            this.levelToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.levelToolStripMenuItem.Text = "Level";
            // 
            // levelPropertiesToolStripMenuItem
            // 
            this.levelPropertiesToolStripMenuItem.Name = "levelPropertiesToolStripMenuItem";
            this.levelPropertiesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.levelPropertiesToolStripMenuItem.Text = "Level Properties...";
            this.levelPropertiesToolStripMenuItem.Click += new System.EventHandler(this.levelPropertiesToolStripMenuItem_Click);
            // 
            // backgroundSettingsToolStripMenuItem
            // 
            this.backgroundSettingsToolStripMenuItem.Name = "backgroundSettingsToolStripMenuItem";
            this.backgroundSettingsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.backgroundSettingsToolStripMenuItem.Text = "Background Settings...";
            this.backgroundSettingsToolStripMenuItem.Click += new System.EventHandler(this.backgroundSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripSplitButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator4,
            this.selectorToolStripButton,
            this.brushToolStripButton,
            this.fillToolStripButton,
            this.toolStripSeparator5,
            this.layer1ToolStripButton,
            this.layer2ToolStripButton,
            this.layer3ToolStripButton,
            this.layer4ToolStripButton,
            this.toolStripSeparator6,
            this.spriteLayerToolStripButton,
            this.toolStripSeparator7,
            this.startEntryPointToolStripButton,
            this.goalPointToolStripButton,
            this.toolStripSeparator10,
            this.playLevelToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1060, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripSplitButton
            // 
            this.newToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem1,
            this.newLevelToolStripMenuItem});
            this.newToolStripSplitButton.Image = global::GenericLevelEditor.Properties.Resources.new_project_icon;
            this.newToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripSplitButton.Name = "newToolStripSplitButton";
            this.newToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.newToolStripSplitButton.Text = "New Project";
            this.newToolStripSplitButton.ToolTipText = "New Project";
            this.newToolStripSplitButton.ButtonClick += new System.EventHandler(this.newToolStripSplitButton_ButtonClick);
            // 
            // newProjectToolStripMenuItem1
            // 
            this.newProjectToolStripMenuItem1.Image = global::GenericLevelEditor.Properties.Resources.new_project_icon;
            this.newProjectToolStripMenuItem1.Name = "newProjectToolStripMenuItem1";
            this.newProjectToolStripMenuItem1.Size = new System.Drawing.Size(147, 22);
            this.newProjectToolStripMenuItem1.Text = "New Project...";
            this.newProjectToolStripMenuItem1.Click += new System.EventHandler(this.newProjectToolStripMenuItem1_Click);
            // 
            // newLevelToolStripMenuItem
            // 
            this.newLevelToolStripMenuItem.Image = global::GenericLevelEditor.Properties.Resources.new_level_icon;
            this.newLevelToolStripMenuItem.Name = "newLevelToolStripMenuItem";
            this.newLevelToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.newLevelToolStripMenuItem.Text = "New Level...";
            this.newLevelToolStripMenuItem.Click += new System.EventHandler(this.newLevelToolStripMenuItem_Click_1);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.open_level_icon;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Open Project...";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.save_icon;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save Level...";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // selectorToolStripButton
            // 
            this.selectorToolStripButton.Checked = true;
            this.selectorToolStripButton.CheckOnClick = true;
            this.selectorToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectorToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.selector_icon;
            this.selectorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectorToolStripButton.Name = "selectorToolStripButton";
            this.selectorToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.selectorToolStripButton.Text = "Selection Tool";
            this.selectorToolStripButton.Click += new System.EventHandler(this.selectorToolStripButton_Click);
            // 
            // brushToolStripButton
            // 
            this.brushToolStripButton.CheckOnClick = true;
            this.brushToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.brushToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.brush_icon;
            this.brushToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.brushToolStripButton.Name = "brushToolStripButton";
            this.brushToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.brushToolStripButton.Text = "Brush Tool";
            this.brushToolStripButton.Click += new System.EventHandler(this.brushToolStripButton_Click);
            // 
            // fillToolStripButton
            // 
            this.fillToolStripButton.CheckOnClick = true;
            this.fillToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fillToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.fill_bucket_icon;
            this.fillToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fillToolStripButton.Name = "fillToolStripButton";
            this.fillToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fillToolStripButton.Text = "Fill Bucket Tool";
            this.fillToolStripButton.Click += new System.EventHandler(this.fillToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // layer1ToolStripButton
            // 
            this.layer1ToolStripButton.Checked = true;
            this.layer1ToolStripButton.CheckOnClick = true;
            this.layer1ToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.layer1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.layer1ToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layer1ToolStripButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.layer1ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("layer1ToolStripButton.Image")));
            this.layer1ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.layer1ToolStripButton.Name = "layer1ToolStripButton";
            this.layer1ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.layer1ToolStripButton.Text = "1";
            this.layer1ToolStripButton.ToolTipText = "Foreground Layer 1";
            this.layer1ToolStripButton.Click += new System.EventHandler(this.layer1ToolStripButton_Click);
            // 
            // layer2ToolStripButton
            // 
            this.layer2ToolStripButton.CheckOnClick = true;
            this.layer2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.layer2ToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layer2ToolStripButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.layer2ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("layer2ToolStripButton.Image")));
            this.layer2ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.layer2ToolStripButton.Name = "layer2ToolStripButton";
            this.layer2ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.layer2ToolStripButton.Text = "2";
            this.layer2ToolStripButton.ToolTipText = "Foreground Layer 2";
            this.layer2ToolStripButton.Click += new System.EventHandler(this.layer2ToolStripButton_Click);
            // 
            // layer3ToolStripButton
            // 
            this.layer3ToolStripButton.CheckOnClick = true;
            this.layer3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.layer3ToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layer3ToolStripButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.layer3ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("layer3ToolStripButton.Image")));
            this.layer3ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.layer3ToolStripButton.Name = "layer3ToolStripButton";
            this.layer3ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.layer3ToolStripButton.Text = "3";
            this.layer3ToolStripButton.ToolTipText = "Foreground Layer 3";
            this.layer3ToolStripButton.Click += new System.EventHandler(this.layer3ToolStripButton_Click);
            // 
            // layer4ToolStripButton
            // 
            this.layer4ToolStripButton.CheckOnClick = true;
            this.layer4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.layer4ToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layer4ToolStripButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.layer4ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("layer4ToolStripButton.Image")));
            this.layer4ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.layer4ToolStripButton.Name = "layer4ToolStripButton";
            this.layer4ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.layer4ToolStripButton.Text = "4";
            this.layer4ToolStripButton.ToolTipText = "Foreground Layer 4";
            this.layer4ToolStripButton.Click += new System.EventHandler(this.layer4ToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // spriteLayerToolStripButton
            // 
            this.spriteLayerToolStripButton.CheckOnClick = true;
            this.spriteLayerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.spriteLayerToolStripButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spriteLayerToolStripButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.spriteLayerToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("spriteLayerToolStripButton.Image")));
            this.spriteLayerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.spriteLayerToolStripButton.Name = "spriteLayerToolStripButton";
            this.spriteLayerToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.spriteLayerToolStripButton.Text = "S";
            this.spriteLayerToolStripButton.ToolTipText = "Sprite Layer";
            this.spriteLayerToolStripButton.Click += new System.EventHandler(this.spriteLayerToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // startEntryPointToolStripButton
            // 
            this.startEntryPointToolStripButton.CheckOnClick = true;
            this.startEntryPointToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startEntryPointToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.start_point_icon;
            this.startEntryPointToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startEntryPointToolStripButton.Name = "startEntryPointToolStripButton";
            this.startEntryPointToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.startEntryPointToolStripButton.Text = "toolStripButton1";
            this.startEntryPointToolStripButton.ToolTipText = "Set Level Entry Point";
            this.startEntryPointToolStripButton.Click += new System.EventHandler(this.startEntryPointToolStripButton_Click);
            // 
            // goalPointToolStripButton
            // 
            this.goalPointToolStripButton.CheckOnClick = true;
            this.goalPointToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.goalPointToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.goal_icon;
            this.goalPointToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.goalPointToolStripButton.Name = "goalPointToolStripButton";
            this.goalPointToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.goalPointToolStripButton.Text = "toolStripButton1";
            this.goalPointToolStripButton.ToolTipText = "Set Level Goal Point";
            this.goalPointToolStripButton.Click += new System.EventHandler(this.goalPointToolStripButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // playLevelToolStripButton
            // 
            this.playLevelToolStripButton.Image = global::GenericLevelEditor.Properties.Resources.play_icon;
            this.playLevelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playLevelToolStripButton.Name = "playLevelToolStripButton";
            this.playLevelToolStripButton.Size = new System.Drawing.Size(79, 22);
            this.playLevelToolStripButton.Text = "Play Level";
            this.playLevelToolStripButton.Click += new System.EventHandler(this.playLevelToolStripButton_Click);
            // 
            // animationTimer
            // 
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 49);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.projectTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(1060, 445);
            this.splitContainer2.SplitterDistance = 202;
            this.splitContainer2.TabIndex = 3;
            // 
            // projectTreeView
            // 
            this.projectTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTreeView.FullRowSelect = true;
            this.projectTreeView.ItemHeight = 20;
            this.projectTreeView.Location = new System.Drawing.Point(0, 0);
            this.projectTreeView.Name = "projectTreeView";
            this.projectTreeView.Size = new System.Drawing.Size(202, 445);
            this.projectTreeView.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripZoomBar,
            this.statusStripZoomLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 494);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1060, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusStripZoomBar
            // 
            this.statusStripZoomBar.Maximum = 300;
            this.statusStripZoomBar.Minimum = 20;
            this.statusStripZoomBar.Name = "statusStripZoomBar";
            this.statusStripZoomBar.Size = new System.Drawing.Size(104, 20);
            this.statusStripZoomBar.Text = "toolStripTrackBar1";
            this.statusStripZoomBar.TickFrequency = 5;
            this.statusStripZoomBar.Value = 100;
            this.statusStripZoomBar.ValueChanged += new System.EventHandler(this.statusStripZoomBar_ValueChanged);
            // 
            // statusStripZoomLabel
            // 
            this.statusStripZoomLabel.Name = "statusStripZoomLabel";
            this.statusStripZoomLabel.Size = new System.Drawing.Size(35, 17);
            this.statusStripZoomLabel.Text = "100%";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 516);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainWindow";
            this.Text = "LevelFX Studio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.objectSpriteSplitContainer.Panel1.ResumeLayout(false);
            this.objectSpriteSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectSpriteSplitContainer)).EndInit();
            this.objectSpriteSplitContainer.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer objectSpriteSplitContainer;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectEditingModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spriteEditingModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tileGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem levelPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem foreground1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem foregroundLayer2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundTiled1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundTiled2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton selectorToolStripButton;
        private System.Windows.Forms.ToolStripButton brushToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer animationTimer;
        private System.Windows.Forms.ToolStripButton layer1ToolStripButton;
        private System.Windows.Forms.ToolStripButton layer2ToolStripButton;
        private System.Windows.Forms.ToolStripButton layer3ToolStripButton;
        private System.Windows.Forms.ToolStripButton layer4ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton spriteLayerToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        public TileMap tileMap;
        private System.Windows.Forms.ToolStripButton fillToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripComboBox tileMapComboBox;
        public LevelTabControl levelTabControl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripComboBox tileMapZoomComboBox;
        private System.Windows.Forms.ToolStripButton tileMapGridButton;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newLevelToolStripMenuItem1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public ProjectTreeView projectTreeView;
        private System.Windows.Forms.ToolStripMenuItem colorLayersToolStripMenuItem;
        public System.Windows.Forms.ListView spriteListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader descColumnHeader;
        private System.Windows.Forms.ToolStripMenuItem saveLevelAsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private ToolStripTrackBar statusStripZoomBar;
        private System.Windows.Forms.ToolStripStatusLabel statusStripZoomLabel;
        private System.Windows.Forms.ToolStripMenuItem contentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tilesetEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spriteEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton playLevelToolStripButton;
        private System.Windows.Forms.ToolStripButton startEntryPointToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem gameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gamePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton newToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton goalPointToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem characterEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
