namespace GenericLevelEditor {
    partial class GameProfileDialog {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwende Dispose(), um alle verwendeten Ressourcen zu bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.addMusicButton = new System.Windows.Forms.Button();
            this.musicNameTextBox = new System.Windows.Forms.TextBox();
            this.deleteMusicButton = new System.Windows.Forms.Button();
            this.musicComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.levelPropertiesListBox = new System.Windows.Forms.ListBox();
            this.deleteLevelPropertyButton = new System.Windows.Forms.Button();
            this.addLevelPropertyButton = new System.Windows.Forms.Button();
            this.levelPropertyNameTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tilesizeBox = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tileMap = new GenericLevelEditor.TileMap();
            this.tileMapToolStrip = new System.Windows.Forms.ToolStrip();
            this.tilesetsComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tilesetIndexBox = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.addTilesetButton = new System.Windows.Forms.Button();
            this.deleteTilesetButton = new System.Windows.Forms.Button();
            this.tilesetDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.browseTilesetImageButton = new System.Windows.Forms.Button();
            this.tilesetImageTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.updateTileProperties = new System.Windows.Forms.Button();
            this.tileSelectorButton = new System.Windows.Forms.Button();
            this.touchEventsTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tilesTextBox = new System.Windows.Forms.TextBox();
            this.tileNumberBox = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.onTouchComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.deleteTouchEventButton = new System.Windows.Forms.Button();
            this.addTouchEventButton = new System.Windows.Forms.Button();
            this.touchDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.indexBox = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.touchEventsComboBox = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.spriteSplitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.deleteSpriteButton = new System.Windows.Forms.Button();
            this.spritesListBox = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.spriteFrameHeightBox = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.spriteFrameWidthBox = new System.Windows.Forms.NumericUpDown();
            this.browseSpriteTextureButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.addSpriteButton = new System.Windows.Forms.Button();
            this.spriteNameTextBox = new System.Windows.Forms.TextBox();
            this.spritePropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.spritePropertiesListBox = new System.Windows.Forms.ListBox();
            this.deletePropertyButton = new System.Windows.Forms.Button();
            this.addPropertyButton = new System.Windows.Forms.Button();
            this.propertyNameTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.spriteTextureTextBox = new System.Windows.Forms.TextBox();
            this.textureLabel = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.okButton = new System.Windows.Forms.Button();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tilesizeBox)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tileMapToolStrip.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tilesetIndexBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tileNumberBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indexBox)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spriteSplitContainer)).BeginInit();
            this.spriteSplitContainer.Panel1.SuspendLayout();
            this.spriteSplitContainer.Panel2.SuspendLayout();
            this.spriteSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spriteFrameHeightBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spriteFrameWidthBox)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.spritePropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 372);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.tilesizeBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(496, 346);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.addMusicButton);
            this.groupBox6.Controls.Add(this.musicNameTextBox);
            this.groupBox6.Controls.Add(this.deleteMusicButton);
            this.groupBox6.Controls.Add(this.musicComboBox);
            this.groupBox6.Location = new System.Drawing.Point(302, 115);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(191, 86);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Background Music";
            // 
            // addMusicButton
            // 
            this.addMusicButton.Location = new System.Drawing.Point(153, 47);
            this.addMusicButton.Name = "addMusicButton";
            this.addMusicButton.Size = new System.Drawing.Size(35, 20);
            this.addMusicButton.TabIndex = 3;
            this.addMusicButton.Text = "Add";
            this.addMusicButton.UseVisualStyleBackColor = true;
            // 
            // musicNameTextBox
            // 
            this.musicNameTextBox.Location = new System.Drawing.Point(6, 47);
            this.musicNameTextBox.Name = "musicNameTextBox";
            this.musicNameTextBox.Size = new System.Drawing.Size(142, 20);
            this.musicNameTextBox.TabIndex = 2;
            // 
            // deleteMusicButton
            // 
            this.deleteMusicButton.Location = new System.Drawing.Point(141, 19);
            this.deleteMusicButton.Name = "deleteMusicButton";
            this.deleteMusicButton.Size = new System.Drawing.Size(47, 22);
            this.deleteMusicButton.TabIndex = 1;
            this.deleteMusicButton.Text = "Delete";
            this.deleteMusicButton.UseVisualStyleBackColor = true;
            // 
            // musicComboBox
            // 
            this.musicComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.musicComboBox.FormattingEnabled = true;
            this.musicComboBox.Location = new System.Drawing.Point(6, 20);
            this.musicComboBox.Name = "musicComboBox";
            this.musicComboBox.Size = new System.Drawing.Size(133, 21);
            this.musicComboBox.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.levelPropertiesListBox);
            this.groupBox5.Controls.Add(this.deleteLevelPropertyButton);
            this.groupBox5.Controls.Add(this.addLevelPropertyButton);
            this.groupBox5.Controls.Add(this.levelPropertyNameTextBox);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(6, 115);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(292, 196);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Level Properties";
            // 
            // levelPropertiesListBox
            // 
            this.levelPropertiesListBox.FormattingEnabled = true;
            this.levelPropertiesListBox.Location = new System.Drawing.Point(152, 18);
            this.levelPropertiesListBox.Name = "levelPropertiesListBox";
            this.levelPropertiesListBox.Size = new System.Drawing.Size(132, 134);
            this.levelPropertiesListBox.TabIndex = 11;
            // 
            // deleteLevelPropertyButton
            // 
            this.deleteLevelPropertyButton.Location = new System.Drawing.Point(152, 165);
            this.deleteLevelPropertyButton.Name = "deleteLevelPropertyButton";
            this.deleteLevelPropertyButton.Size = new System.Drawing.Size(133, 23);
            this.deleteLevelPropertyButton.TabIndex = 10;
            this.deleteLevelPropertyButton.Text = "Delete";
            this.deleteLevelPropertyButton.UseVisualStyleBackColor = true;
            this.deleteLevelPropertyButton.Click += new System.EventHandler(this.deleteLevelPropertyButton_Click);
            // 
            // addLevelPropertyButton
            // 
            this.addLevelPropertyButton.Location = new System.Drawing.Point(9, 165);
            this.addLevelPropertyButton.Name = "addLevelPropertyButton";
            this.addLevelPropertyButton.Size = new System.Drawing.Size(137, 23);
            this.addLevelPropertyButton.TabIndex = 5;
            this.addLevelPropertyButton.Text = "Add";
            this.addLevelPropertyButton.UseVisualStyleBackColor = true;
            this.addLevelPropertyButton.Click += new System.EventHandler(this.addLevelPropertyButton_Click);
            // 
            // levelPropertyNameTextBox
            // 
            this.levelPropertyNameTextBox.Location = new System.Drawing.Point(9, 44);
            this.levelPropertyNameTextBox.Name = "levelPropertyNameTextBox";
            this.levelPropertyNameTextBox.Size = new System.Drawing.Size(134, 20);
            this.levelPropertyNameTextBox.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Name:";
            // 
            // tilesizeBox
            // 
            this.tilesizeBox.Location = new System.Drawing.Point(102, 23);
            this.tilesizeBox.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tilesizeBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tilesizeBox.Name = "tilesizeBox";
            this.tilesizeBox.Size = new System.Drawing.Size(42, 20);
            this.tilesizeBox.TabIndex = 1;
            this.tilesizeBox.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.tilesizeBox.ValueChanged += new System.EventHandler(this.tilesizeBox_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tile Size:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(496, 346);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tilemap";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStripContainer1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(490, 340);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 3;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tileMap);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(221, 315);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(221, 340);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tileMapToolStrip);
            // 
            // tileMap
            // 
            this.tileMap.AutoScroll = true;
            this.tileMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileMap.Location = new System.Drawing.Point(0, 0);
            this.tileMap.MultipleSelected = false;
            this.tileMap.Name = "tileMap";
            this.tileMap.Objects = null;
            this.tileMap.SelectionRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tileMap.ShowGrid = false;
            this.tileMap.Size = new System.Drawing.Size(221, 315);
            this.tileMap.TabIndex = 0;
            this.tileMap.Tileset = null;
            this.tileMap.Zoom = 0F;
            // 
            // tileMapToolStrip
            // 
            this.tileMapToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.tileMapToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tilesetsComboBox});
            this.tileMapToolStrip.Location = new System.Drawing.Point(3, 0);
            this.tileMapToolStrip.Name = "tileMapToolStrip";
            this.tileMapToolStrip.Size = new System.Drawing.Size(168, 25);
            this.tileMapToolStrip.TabIndex = 0;
            // 
            // tilesetsComboBox
            // 
            this.tilesetsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tilesetsComboBox.Name = "tilesetsComboBox";
            this.tilesetsComboBox.Size = new System.Drawing.Size(121, 25);
            this.tilesetsComboBox.SelectedIndexChanged += new System.EventHandler(this.tilesetsComboBox_SelectedIndexChanged_1);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tilesetIndexBox);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.addTilesetButton);
            this.groupBox3.Controls.Add(this.deleteTilesetButton);
            this.groupBox3.Controls.Add(this.tilesetDescriptionTextBox);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.browseTilesetImageButton);
            this.groupBox3.Controls.Add(this.tilesetImageTextBox);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(6, 119);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(251, 113);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tilesets";
            // 
            // tilesetIndexBox
            // 
            this.tilesetIndexBox.Location = new System.Drawing.Point(144, 45);
            this.tilesetIndexBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tilesetIndexBox.Name = "tilesetIndexBox";
            this.tilesetIndexBox.Size = new System.Drawing.Size(39, 20);
            this.tilesetIndexBox.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(71, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "Index:";
            // 
            // addTilesetButton
            // 
            this.addTilesetButton.Location = new System.Drawing.Point(11, 45);
            this.addTilesetButton.Name = "addTilesetButton";
            this.addTilesetButton.Size = new System.Drawing.Size(44, 20);
            this.addTilesetButton.TabIndex = 7;
            this.addTilesetButton.Text = "Add";
            this.addTilesetButton.UseVisualStyleBackColor = true;
            // 
            // deleteTilesetButton
            // 
            this.deleteTilesetButton.Location = new System.Drawing.Point(189, 18);
            this.deleteTilesetButton.Name = "deleteTilesetButton";
            this.deleteTilesetButton.Size = new System.Drawing.Size(53, 22);
            this.deleteTilesetButton.TabIndex = 7;
            this.deleteTilesetButton.Text = "Delete";
            this.deleteTilesetButton.UseVisualStyleBackColor = true;
            // 
            // tilesetDescriptionTextBox
            // 
            this.tilesetDescriptionTextBox.Location = new System.Drawing.Point(73, 85);
            this.tilesetDescriptionTextBox.Name = "tilesetDescriptionTextBox";
            this.tilesetDescriptionTextBox.Size = new System.Drawing.Size(164, 20);
            this.tilesetDescriptionTextBox.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Description:";
            // 
            // browseTilesetImageButton
            // 
            this.browseTilesetImageButton.Location = new System.Drawing.Point(189, 65);
            this.browseTilesetImageButton.Name = "browseTilesetImageButton";
            this.browseTilesetImageButton.Size = new System.Drawing.Size(50, 19);
            this.browseTilesetImageButton.TabIndex = 3;
            this.browseTilesetImageButton.Text = "Browse...";
            this.browseTilesetImageButton.UseVisualStyleBackColor = true;
            this.browseTilesetImageButton.Click += new System.EventHandler(this.browseTilesetImageButton_Click);
            // 
            // tilesetImageTextBox
            // 
            this.tilesetImageTextBox.Location = new System.Drawing.Point(73, 65);
            this.tilesetImageTextBox.Name = "tilesetImageTextBox";
            this.tilesetImageTextBox.Size = new System.Drawing.Size(110, 20);
            this.tilesetImageTextBox.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Image:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.updateTileProperties);
            this.groupBox1.Controls.Add(this.tileSelectorButton);
            this.groupBox1.Controls.Add(this.touchEventsTextBox);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.tilesTextBox);
            this.groupBox1.Controls.Add(this.tileNumberBox);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.onTouchComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 110);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties";
            // 
            // updateTileProperties
            // 
            this.updateTileProperties.Location = new System.Drawing.Point(12, 40);
            this.updateTileProperties.Name = "updateTileProperties";
            this.updateTileProperties.Size = new System.Drawing.Size(59, 20);
            this.updateTileProperties.TabIndex = 10;
            this.updateTileProperties.Text = "Update";
            this.updateTileProperties.UseVisualStyleBackColor = true;
            this.updateTileProperties.Click += new System.EventHandler(this.updateTileProperties_Click);
            // 
            // tileSelectorButton
            // 
            this.tileSelectorButton.Location = new System.Drawing.Point(164, 40);
            this.tileSelectorButton.Name = "tileSelectorButton";
            this.tileSelectorButton.Size = new System.Drawing.Size(81, 20);
            this.tileSelectorButton.TabIndex = 9;
            this.tileSelectorButton.Text = "Tile Selector";
            this.tileSelectorButton.UseVisualStyleBackColor = true;
            this.tileSelectorButton.Click += new System.EventHandler(this.tileSelectorButton_Click);
            // 
            // touchEventsTextBox
            // 
            this.touchEventsTextBox.Location = new System.Drawing.Point(86, 86);
            this.touchEventsTextBox.Name = "touchEventsTextBox";
            this.touchEventsTextBox.Size = new System.Drawing.Size(159, 20);
            this.touchEventsTextBox.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "TouchEvents:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Tiles:";
            // 
            // tilesTextBox
            // 
            this.tilesTextBox.Location = new System.Drawing.Point(39, 66);
            this.tilesTextBox.Name = "tilesTextBox";
            this.tilesTextBox.Size = new System.Drawing.Size(206, 20);
            this.tilesTextBox.TabIndex = 4;
            // 
            // tileNumberBox
            // 
            this.tileNumberBox.Location = new System.Drawing.Point(42, 14);
            this.tileNumberBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tileNumberBox.Name = "tileNumberBox";
            this.tileNumberBox.Size = new System.Drawing.Size(48, 20);
            this.tileNumberBox.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Tile:";
            // 
            // onTouchComboBox
            // 
            this.onTouchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.onTouchComboBox.FormattingEnabled = true;
            this.onTouchComboBox.Location = new System.Drawing.Point(174, 13);
            this.onTouchComboBox.Name = "onTouchComboBox";
            this.onTouchComboBox.Size = new System.Drawing.Size(71, 21);
            this.onTouchComboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Touch Event:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.deleteTouchEventButton);
            this.groupBox2.Controls.Add(this.addTouchEventButton);
            this.groupBox2.Controls.Add(this.touchDescriptionTextBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.indexBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.touchEventsComboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 238);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 98);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Touch Events";
            // 
            // deleteTouchEventButton
            // 
            this.deleteTouchEventButton.Location = new System.Drawing.Point(189, 18);
            this.deleteTouchEventButton.Name = "deleteTouchEventButton";
            this.deleteTouchEventButton.Size = new System.Drawing.Size(53, 22);
            this.deleteTouchEventButton.TabIndex = 6;
            this.deleteTouchEventButton.Text = "Delete";
            this.deleteTouchEventButton.UseVisualStyleBackColor = true;
            // 
            // addTouchEventButton
            // 
            this.addTouchEventButton.Location = new System.Drawing.Point(127, 50);
            this.addTouchEventButton.Name = "addTouchEventButton";
            this.addTouchEventButton.Size = new System.Drawing.Size(44, 20);
            this.addTouchEventButton.TabIndex = 5;
            this.addTouchEventButton.Text = "Add";
            this.addTouchEventButton.UseVisualStyleBackColor = true;
            // 
            // touchDescriptionTextBox
            // 
            this.touchDescriptionTextBox.Location = new System.Drawing.Point(74, 70);
            this.touchDescriptionTextBox.Name = "touchDescriptionTextBox";
            this.touchDescriptionTextBox.Size = new System.Drawing.Size(156, 20);
            this.touchDescriptionTextBox.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Description:";
            // 
            // indexBox
            // 
            this.indexBox.Location = new System.Drawing.Point(74, 50);
            this.indexBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.indexBox.Name = "indexBox";
            this.indexBox.Size = new System.Drawing.Size(39, 20);
            this.indexBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Index:";
            // 
            // touchEventsComboBox
            // 
            this.touchEventsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.touchEventsComboBox.FormattingEnabled = true;
            this.touchEventsComboBox.Location = new System.Drawing.Point(12, 19);
            this.touchEventsComboBox.Name = "touchEventsComboBox";
            this.touchEventsComboBox.Size = new System.Drawing.Size(175, 21);
            this.touchEventsComboBox.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.spriteSplitContainer);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(496, 346);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Sprites";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // spriteSplitContainer
            // 
            this.spriteSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spriteSplitContainer.Location = new System.Drawing.Point(3, 3);
            this.spriteSplitContainer.Name = "spriteSplitContainer";
            // 
            // spriteSplitContainer.Panel1
            // 
            this.spriteSplitContainer.Panel1.Controls.Add(this.splitContainer3);
            // 
            // spriteSplitContainer.Panel2
            // 
            this.spriteSplitContainer.Panel2.Controls.Add(this.label10);
            this.spriteSplitContainer.Panel2.Controls.Add(this.spriteFrameHeightBox);
            this.spriteSplitContainer.Panel2.Controls.Add(this.label8);
            this.spriteSplitContainer.Panel2.Controls.Add(this.spriteFrameWidthBox);
            this.spriteSplitContainer.Panel2.Controls.Add(this.browseSpriteTextureButton);
            this.spriteSplitContainer.Panel2.Controls.Add(this.groupBox4);
            this.spriteSplitContainer.Panel2.Controls.Add(this.spritePropertiesGroupBox);
            this.spriteSplitContainer.Panel2.Controls.Add(this.spriteTextureTextBox);
            this.spriteSplitContainer.Panel2.Controls.Add(this.textureLabel);
            this.spriteSplitContainer.Size = new System.Drawing.Size(490, 340);
            this.spriteSplitContainer.SplitterDistance = 171;
            this.spriteSplitContainer.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.deleteSpriteButton);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.spritesListBox);
            this.splitContainer3.Size = new System.Drawing.Size(171, 340);
            this.splitContainer3.SplitterDistance = 26;
            this.splitContainer3.TabIndex = 1;
            // 
            // deleteSpriteButton
            // 
            this.deleteSpriteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteSpriteButton.Location = new System.Drawing.Point(0, 0);
            this.deleteSpriteButton.Name = "deleteSpriteButton";
            this.deleteSpriteButton.Size = new System.Drawing.Size(171, 26);
            this.deleteSpriteButton.TabIndex = 1;
            this.deleteSpriteButton.Text = "Delete";
            this.deleteSpriteButton.UseVisualStyleBackColor = true;
            // 
            // spritesListBox
            // 
            this.spritesListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spritesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spritesListBox.FormattingEnabled = true;
            this.spritesListBox.Location = new System.Drawing.Point(0, 0);
            this.spritesListBox.Name = "spritesListBox";
            this.spritesListBox.Size = new System.Drawing.Size(171, 310);
            this.spritesListBox.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(71, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Frame Height:";
            // 
            // spriteFrameHeightBox
            // 
            this.spriteFrameHeightBox.Location = new System.Drawing.Point(147, 118);
            this.spriteFrameHeightBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spriteFrameHeightBox.Name = "spriteFrameHeightBox";
            this.spriteFrameHeightBox.Size = new System.Drawing.Size(46, 20);
            this.spriteFrameHeightBox.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(71, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Frame Width:";
            // 
            // spriteFrameWidthBox
            // 
            this.spriteFrameWidthBox.Location = new System.Drawing.Point(147, 94);
            this.spriteFrameWidthBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spriteFrameWidthBox.Name = "spriteFrameWidthBox";
            this.spriteFrameWidthBox.Size = new System.Drawing.Size(46, 20);
            this.spriteFrameWidthBox.TabIndex = 3;
            // 
            // browseSpriteTextureButton
            // 
            this.browseSpriteTextureButton.Location = new System.Drawing.Point(244, 72);
            this.browseSpriteTextureButton.Name = "browseSpriteTextureButton";
            this.browseSpriteTextureButton.Size = new System.Drawing.Size(59, 21);
            this.browseSpriteTextureButton.TabIndex = 2;
            this.browseSpriteTextureButton.Text = "Browse...";
            this.browseSpriteTextureButton.UseVisualStyleBackColor = true;
            this.browseSpriteTextureButton.Click += new System.EventHandler(this.browseSpriteTextureButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.addSpriteButton);
            this.groupBox4.Controls.Add(this.spriteNameTextBox);
            this.groupBox4.Location = new System.Drawing.Point(15, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(293, 55);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Add";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Name:";
            // 
            // addSpriteButton
            // 
            this.addSpriteButton.Location = new System.Drawing.Point(243, 18);
            this.addSpriteButton.Name = "addSpriteButton";
            this.addSpriteButton.Size = new System.Drawing.Size(44, 21);
            this.addSpriteButton.TabIndex = 1;
            this.addSpriteButton.Text = "Add";
            this.addSpriteButton.UseVisualStyleBackColor = true;
            this.addSpriteButton.Click += new System.EventHandler(this.addSpriteButton_Click);
            // 
            // spriteNameTextBox
            // 
            this.spriteNameTextBox.Location = new System.Drawing.Point(50, 19);
            this.spriteNameTextBox.Name = "spriteNameTextBox";
            this.spriteNameTextBox.Size = new System.Drawing.Size(187, 20);
            this.spriteNameTextBox.TabIndex = 0;
            // 
            // spritePropertiesGroupBox
            // 
            this.spritePropertiesGroupBox.Controls.Add(this.spritePropertiesListBox);
            this.spritePropertiesGroupBox.Controls.Add(this.deletePropertyButton);
            this.spritePropertiesGroupBox.Controls.Add(this.addPropertyButton);
            this.spritePropertiesGroupBox.Controls.Add(this.propertyNameTextBox);
            this.spritePropertiesGroupBox.Controls.Add(this.label9);
            this.spritePropertiesGroupBox.Location = new System.Drawing.Point(16, 151);
            this.spritePropertiesGroupBox.Name = "spritePropertiesGroupBox";
            this.spritePropertiesGroupBox.Size = new System.Drawing.Size(292, 144);
            this.spritePropertiesGroupBox.TabIndex = 1;
            this.spritePropertiesGroupBox.TabStop = false;
            this.spritePropertiesGroupBox.Text = "Properties";
            // 
            // spritePropertiesListBox
            // 
            this.spritePropertiesListBox.FormattingEnabled = true;
            this.spritePropertiesListBox.Location = new System.Drawing.Point(155, 17);
            this.spritePropertiesListBox.Name = "spritePropertiesListBox";
            this.spritePropertiesListBox.Size = new System.Drawing.Size(132, 82);
            this.spritePropertiesListBox.TabIndex = 11;
            // 
            // deletePropertyButton
            // 
            this.deletePropertyButton.Location = new System.Drawing.Point(155, 114);
            this.deletePropertyButton.Name = "deletePropertyButton";
            this.deletePropertyButton.Size = new System.Drawing.Size(133, 23);
            this.deletePropertyButton.TabIndex = 10;
            this.deletePropertyButton.Text = "Delete";
            this.deletePropertyButton.UseVisualStyleBackColor = true;
            this.deletePropertyButton.Click += new System.EventHandler(this.deletePropertyButton_Click);
            // 
            // addPropertyButton
            // 
            this.addPropertyButton.Location = new System.Drawing.Point(12, 114);
            this.addPropertyButton.Name = "addPropertyButton";
            this.addPropertyButton.Size = new System.Drawing.Size(137, 23);
            this.addPropertyButton.TabIndex = 5;
            this.addPropertyButton.Text = "Add";
            this.addPropertyButton.UseVisualStyleBackColor = true;
            this.addPropertyButton.Click += new System.EventHandler(this.addPropertyButton_Click);
            // 
            // propertyNameTextBox
            // 
            this.propertyNameTextBox.Location = new System.Drawing.Point(12, 41);
            this.propertyNameTextBox.Name = "propertyNameTextBox";
            this.propertyNameTextBox.Size = new System.Drawing.Size(134, 20);
            this.propertyNameTextBox.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Name:";
            // 
            // spriteTextureTextBox
            // 
            this.spriteTextureTextBox.Enabled = false;
            this.spriteTextureTextBox.Location = new System.Drawing.Point(74, 73);
            this.spriteTextureTextBox.Name = "spriteTextureTextBox";
            this.spriteTextureTextBox.Size = new System.Drawing.Size(164, 20);
            this.spriteTextureTextBox.TabIndex = 1;
            // 
            // textureLabel
            // 
            this.textureLabel.AutoSize = true;
            this.textureLabel.Location = new System.Drawing.Point(22, 76);
            this.textureLabel.Name = "textureLabel";
            this.textureLabel.Size = new System.Drawing.Size(46, 13);
            this.textureLabel.TabIndex = 0;
            this.textureLabel.Text = "Texture:";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.okButton);
            this.splitContainer2.Size = new System.Drawing.Size(504, 405);
            this.splitContainer2.SplitterDistance = 372;
            this.splitContainer2.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(435, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(66, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // animationTimer
            // 
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // GameProfileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 405);
            this.Controls.Add(this.splitContainer2);
            this.Name = "GameProfileDialog";
            this.ShowInTaskbar = false;
            this.Text = "Game Profile";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tilesizeBox)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tileMapToolStrip.ResumeLayout(false);
            this.tileMapToolStrip.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tilesetIndexBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tileNumberBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.indexBox)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.spriteSplitContainer.Panel1.ResumeLayout(false);
            this.spriteSplitContainer.Panel2.ResumeLayout(false);
            this.spriteSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spriteSplitContainer)).EndInit();
            this.spriteSplitContainer.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spriteFrameHeightBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spriteFrameWidthBox)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.spritePropertiesGroupBox.ResumeLayout(false);
            this.spritePropertiesGroupBox.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.NumericUpDown tilesizeBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button deleteTouchEventButton;
        private System.Windows.Forms.Button addTouchEventButton;
        private System.Windows.Forms.TextBox touchDescriptionTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown indexBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox touchEventsComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox onTouchComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button deleteTilesetButton;
        private System.Windows.Forms.TextBox tilesetDescriptionTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button browseTilesetImageButton;
        private System.Windows.Forms.TextBox tilesetImageTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button addTilesetButton;
        private System.Windows.Forms.SplitContainer spriteSplitContainer;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button deleteSpriteButton;
        private System.Windows.Forms.ListBox spritesListBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button browseSpriteTextureButton;
        private System.Windows.Forms.GroupBox spritePropertiesGroupBox;
        private System.Windows.Forms.Button addPropertyButton;
        private System.Windows.Forms.TextBox propertyNameTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox spriteTextureTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button addSpriteButton;
        private System.Windows.Forms.TextBox spriteNameTextBox;
        private System.Windows.Forms.Label textureLabel;
        private System.Windows.Forms.Button deletePropertyButton;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button deleteLevelPropertyButton;
        private System.Windows.Forms.Button addLevelPropertyButton;
        private System.Windows.Forms.TextBox levelPropertyNameTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button addMusicButton;
        private System.Windows.Forms.TextBox musicNameTextBox;
        private System.Windows.Forms.Button deleteMusicButton;
        private System.Windows.Forms.ComboBox musicComboBox;
        private System.Windows.Forms.ListBox levelPropertiesListBox;
        private System.Windows.Forms.ListBox spritePropertiesListBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown spriteFrameHeightBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown spriteFrameWidthBox;
        private System.Windows.Forms.Button tileSelectorButton;
        private System.Windows.Forms.TextBox touchEventsTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tilesTextBox;
        private System.Windows.Forms.NumericUpDown tileNumberBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button updateTileProperties;
        private System.Windows.Forms.Timer animationTimer;
        public TileMap tileMap;
        private System.Windows.Forms.NumericUpDown tilesetIndexBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip tileMapToolStrip;
        private System.Windows.Forms.ToolStripComboBox tilesetsComboBox;

    }
}
