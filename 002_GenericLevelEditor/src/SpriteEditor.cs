/*
 * Runs a window for editing the project's sprites. The left side lists every sprite with Add and
 * Delete buttons, and the right side holds one sprite's fields. Choosing a sprite copies its
 * values into the controls. Save writes them back and stores the project. Save, Delete and Add
 * also rebuild this list and ask the owning window to refresh its own sprite list, so both views
 * keep showing the same Project.Sprites collection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace GenericLevelEditor
{
	public class SpriteEditor : Form
	{
		private System.Windows.Forms.SplitContainer spriteSplitContainer;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.Button deleteSpriteButton;
		private System.Windows.Forms.ListBox spritesListBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown spriteFrameHeightBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown spriteFrameWidthBox;
		private System.Windows.Forms.GroupBox spritePropertiesGroupBox;
		private System.Windows.Forms.Label textureLabel;
		private System.Windows.Forms.Button addSpriteButton;
		private System.Windows.Forms.GroupBox spriteGroupBox;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox textureGroupBox;
		private System.Windows.Forms.GroupBox animationGroupBox;
		private System.Windows.Forms.NumericUpDown rowCountBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown startFrameBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown frameCountBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox animationCheckBox;
		private System.Windows.Forms.ComboBox spriteTextureComboBox;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ComboBox behaviorComboBox;
		private System.Windows.Forms.Label label6;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The parent's project, which is read once in the constructor and shared, so every edit
		/// here changes the same sprite objects the parent window shows.
		/// </summary>
		private Project project;
		private MainWindow _parent;

		public SpriteEditor(MainWindow parent)
		{
			_parent = parent;
			project = parent.Project;
			InitializeComponent();

			// These fixed names are the only values the Behavior box offers, and it is a drop-down
			// list, so no other text can be typed in.
			List<string> behaviors = new List<string>() { "Walk", "Walk_StayOnLedge", "Fly" };

			behaviorComboBox.Items.Clear();

			foreach (string behavior in behaviors)
			{
				behaviorComboBox.Items.Add(behavior);
			}

			updateAllViews();
		}

		/// <summary>
		/// Setting the selection raises SelectedIndexChanged, which fills the edit fields; a sprite
		/// not in the list leaves nothing selected.
		/// </summary>
		public void SetSelectedSprite(GameSprite sprite)
		{
			spritesListBox.SelectedItem = sprite;
		}

		/// <summary>
		/// Also lists the sprite images again, so an image that AddSpriteDialog copied into the
		/// sprite folder can be chosen.
		/// </summary>
		public void updateAllViews() {
			spriteTextureComboBox.Items.Clear();
			// The combo box stores bare file names, which Save later joins to this folder path
			// again, so PathSpriteGFX needs a trailing separator for that saved path to name the
			// file.
			string[] files = Directory.GetFiles(project.PathRoot + project.PathSpriteGFX);

			for(int i = 0; i < files.Length; i++)
			{
				spriteTextureComboBox.Items.Add(Path.GetFileName(files[i]));
			}

			spritesListBox.Items.Clear();

			// The list box holds the GameSprite objects themselves, shown through their ToString
			// text, so the handlers can cast SelectedItem straight back to a sprite.
			foreach (GameSprite sprite in project.Sprites)
			{
				spritesListBox.Items.Add(sprite);
			}
		}

		private void spritesListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (spritesListBox.SelectedItem != null)
			{
				spriteGroupBox.Enabled = true;
				textureGroupBox.Enabled = true;
				spritePropertiesGroupBox.Enabled = true;
				saveButton.Enabled = true;

				GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;
				nameTextBox.Text = sprite.Name;
				descriptionTextBox.Text = sprite.Description;

				// A sprite without an image, or with one missing from the folder, shows no texture.
				spriteTextureComboBox.SelectedIndex = sprite.ImageName == null ? -1 : spriteTextureComboBox.Items.IndexOf(sprite.ImageName);

				// NumericUpDown throws if a value is outside its range, which is 0 to 9999 for
				// each of these boxes.
				spriteFrameWidthBox.Value = sprite.FrameWidth;
				spriteFrameHeightBox.Value = sprite.FrameHeight;

				// Setting Checked fires animationCheckBox_CheckedChanged only when the value
				// changes, and that handler enables or disables the animation fields.
				animationCheckBox.Checked = sprite.HasAnimation;
				frameCountBox.Value = sprite.FrameCount;
				rowCountBox.Value = sprite.RowCount;
				startFrameBox.Value = sprite.StartFrame;

				behaviorComboBox.SelectedItem = sprite.Behavior;
			}
			else
			{
				spriteGroupBox.Enabled = false;
				textureGroupBox.Enabled = false;
				spritePropertiesGroupBox.Enabled = false;
				saveButton.Enabled = false;
			}
		}

		private void deleteSpriteButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Do you really want to delete the selected Sprite from the list?", "Delete Sprite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;
				// The sprite is removed before the project is saved, so the save stores the list
				// without it, and the parent is refreshed last.
				project.Sprites.Remove(sprite);
				updateAllViews();
				project.Save();
				_parent.updateSpritesListBox();
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;

			if (sprite != null)
			{
				sprite.Name = nameTextBox.Text;
				sprite.Description = descriptionTextBox.Text;
				sprite.FrameWidth = (int)spriteFrameWidthBox.Value;
				sprite.FrameHeight = (int)spriteFrameHeightBox.Value;
				// A null SelectedItem joins as empty text, so with no texture chosen the path is
				// only the folder.
				sprite.ImagePath = project.PathRoot + project.PathSpriteGFX + spriteTextureComboBox.SelectedItem;

				sprite.HasAnimation = animationCheckBox.Checked;
				sprite.FrameCount = (int)frameCountBox.Value;
				sprite.StartFrame = (int)startFrameBox.Value;
				sprite.RowCount = (int)rowCountBox.Value;

				sprite.Behavior = (string)behaviorComboBox.SelectedItem;

				project.Save();
				// Rebuilding the list clears its selection, so the edit fields are disabled until
				// a sprite is chosen again.
				updateAllViews();
				_parent.updateSpritesListBox();
			}
		}

		private void addSpriteButton_Click(object sender, EventArgs e)
		{
			// ShowDialog is modal, so the parent's list is refreshed only after the dialog closes.
			new AddSpriteDialog(this, project).ShowDialog(this);
			_parent.updateSpritesListBox();
		}

		private void animationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			animationGroupBox.Enabled = animationCheckBox.Checked;
		}


		#region Form Utils

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the left split holds the buttons above the sprite list, and the right
		/// panel holds the edit groups, with the animation group disabled until its box is checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.spriteSplitContainer = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.addSpriteButton = new System.Windows.Forms.Button();
			this.deleteSpriteButton = new System.Windows.Forms.Button();
			this.spritesListBox = new System.Windows.Forms.ListBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.spriteGroupBox = new System.Windows.Forms.GroupBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textureGroupBox = new System.Windows.Forms.GroupBox();
			this.animationGroupBox = new System.Windows.Forms.GroupBox();
			this.rowCountBox = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.startFrameBox = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.frameCountBox = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.animationCheckBox = new System.Windows.Forms.CheckBox();
			this.spriteTextureComboBox = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.spriteFrameHeightBox = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.spriteFrameWidthBox = new System.Windows.Forms.NumericUpDown();
			this.textureLabel = new System.Windows.Forms.Label();
			this.spritePropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.behaviorComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.spriteSplitContainer)).BeginInit();
			this.spriteSplitContainer.Panel1.SuspendLayout();
			this.spriteSplitContainer.Panel2.SuspendLayout();
			this.spriteSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.spriteGroupBox.SuspendLayout();
			this.textureGroupBox.SuspendLayout();
			this.animationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowCountBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startFrameBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameCountBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spriteFrameHeightBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spriteFrameWidthBox)).BeginInit();
			this.spritePropertiesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// spriteSplitContainer
			// 
			this.spriteSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spriteSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.spriteSplitContainer.Name = "spriteSplitContainer";
			// 
			// spriteSplitContainer.Panel1
			// 
			this.spriteSplitContainer.Panel1.Controls.Add(this.splitContainer3);
			// 
			// spriteSplitContainer.Panel2
			// 
			this.spriteSplitContainer.Panel2.Controls.Add(this.saveButton);
			this.spriteSplitContainer.Panel2.Controls.Add(this.spriteGroupBox);
			this.spriteSplitContainer.Panel2.Controls.Add(this.textureGroupBox);
			this.spriteSplitContainer.Panel2.Controls.Add(this.spritePropertiesGroupBox);
			this.spriteSplitContainer.Size = new System.Drawing.Size(527, 424);
			this.spriteSplitContainer.SplitterDistance = 183;
			this.spriteSplitContainer.TabIndex = 2;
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
			this.splitContainer3.Panel1.Controls.Add(this.addSpriteButton);
			this.splitContainer3.Panel1.Controls.Add(this.deleteSpriteButton);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.spritesListBox);
			this.splitContainer3.Size = new System.Drawing.Size(183, 424);
			this.splitContainer3.SplitterDistance = 32;
			this.splitContainer3.TabIndex = 1;
			// 
			// addSpriteButton
			// 
			this.addSpriteButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.addSpriteButton.Location = new System.Drawing.Point(65, 0);
			this.addSpriteButton.Name = "addSpriteButton";
			this.addSpriteButton.Size = new System.Drawing.Size(101, 32);
			this.addSpriteButton.TabIndex = 2;
			this.addSpriteButton.Text = "Add...";
			this.addSpriteButton.UseVisualStyleBackColor = true;
			this.addSpriteButton.Click += new System.EventHandler(this.addSpriteButton_Click);
			// 
			// deleteSpriteButton
			// 
			this.deleteSpriteButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.deleteSpriteButton.Location = new System.Drawing.Point(0, 0);
			this.deleteSpriteButton.Name = "deleteSpriteButton";
			this.deleteSpriteButton.Size = new System.Drawing.Size(65, 32);
			this.deleteSpriteButton.TabIndex = 1;
			this.deleteSpriteButton.Text = "Delete";
			this.deleteSpriteButton.UseVisualStyleBackColor = true;
			this.deleteSpriteButton.Click += new System.EventHandler(this.deleteSpriteButton_Click);
			// 
			// spritesListBox
			// 
			this.spritesListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spritesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spritesListBox.FormattingEnabled = true;
			this.spritesListBox.Location = new System.Drawing.Point(0, 0);
			this.spritesListBox.Name = "spritesListBox";
			this.spritesListBox.Size = new System.Drawing.Size(183, 388);
			this.spritesListBox.TabIndex = 0;
			this.spritesListBox.SelectedIndexChanged += new System.EventHandler(this.spritesListBox_SelectedIndexChanged);
			// 
			// saveButton
			// 
			this.saveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.saveButton.Location = new System.Drawing.Point(0, 398);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(340, 26);
			this.saveButton.TabIndex = 13;
			this.saveButton.Text = "Save";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// spriteGroupBox
			// 
			this.spriteGroupBox.Controls.Add(this.descriptionTextBox);
			this.spriteGroupBox.Controls.Add(this.label2);
			this.spriteGroupBox.Controls.Add(this.nameTextBox);
			this.spriteGroupBox.Controls.Add(this.label1);
			this.spriteGroupBox.Location = new System.Drawing.Point(11, 12);
			this.spriteGroupBox.Name = "spriteGroupBox";
			this.spriteGroupBox.Size = new System.Drawing.Size(315, 113);
			this.spriteGroupBox.TabIndex = 12;
			this.spriteGroupBox.TabStop = false;
			this.spriteGroupBox.Text = "Sprite";
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(87, 56);
			this.descriptionTextBox.Multiline = true;
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new System.Drawing.Size(200, 42);
			this.descriptionTextBox.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Description:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(87, 31);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(200, 20);
			this.nameTextBox.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Name:";
			// 
			// textureGroupBox
			// 
			this.textureGroupBox.Controls.Add(this.animationGroupBox);
			this.textureGroupBox.Controls.Add(this.animationCheckBox);
			this.textureGroupBox.Controls.Add(this.spriteTextureComboBox);
			this.textureGroupBox.Controls.Add(this.label10);
			this.textureGroupBox.Controls.Add(this.spriteFrameHeightBox);
			this.textureGroupBox.Controls.Add(this.label8);
			this.textureGroupBox.Controls.Add(this.spriteFrameWidthBox);
			this.textureGroupBox.Controls.Add(this.textureLabel);
			this.textureGroupBox.Location = new System.Drawing.Point(10, 131);
			this.textureGroupBox.Name = "textureGroupBox";
			this.textureGroupBox.Size = new System.Drawing.Size(316, 195);
			this.textureGroupBox.TabIndex = 11;
			this.textureGroupBox.TabStop = false;
			this.textureGroupBox.Text = "Texture";
			// 
			// animationGroupBox
			// 
			this.animationGroupBox.Controls.Add(this.rowCountBox);
			this.animationGroupBox.Controls.Add(this.label5);
			this.animationGroupBox.Controls.Add(this.startFrameBox);
			this.animationGroupBox.Controls.Add(this.label4);
			this.animationGroupBox.Controls.Add(this.frameCountBox);
			this.animationGroupBox.Controls.Add(this.label3);
			this.animationGroupBox.Enabled = false;
			this.animationGroupBox.Location = new System.Drawing.Point(21, 109);
			this.animationGroupBox.Name = "animationGroupBox";
			this.animationGroupBox.Size = new System.Drawing.Size(289, 80);
			this.animationGroupBox.TabIndex = 9;
			this.animationGroupBox.TabStop = false;
			this.animationGroupBox.Text = "Animation";
			// 
			// rowCountBox
			// 
			this.rowCountBox.Location = new System.Drawing.Point(237, 25);
			this.rowCountBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.rowCountBox.Name = "rowCountBox";
			this.rowCountBox.Size = new System.Drawing.Size(46, 20);
			this.rowCountBox.TabIndex = 14;
			this.rowCountBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(148, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(89, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "Number of Rows:";
			// 
			// startFrameBox
			// 
			this.startFrameBox.Location = new System.Drawing.Point(92, 51);
			this.startFrameBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.startFrameBox.Name = "startFrameBox";
			this.startFrameBox.Size = new System.Drawing.Size(46, 20);
			this.startFrameBox.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Start Frame:";
			// 
			// frameCountBox
			// 
			this.frameCountBox.Location = new System.Drawing.Point(92, 25);
			this.frameCountBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.frameCountBox.Name = "frameCountBox";
			this.frameCountBox.Size = new System.Drawing.Size(46, 20);
			this.frameCountBox.TabIndex = 10;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Frame Count:";
			// 
			// animationCheckBox
			// 
			this.animationCheckBox.AutoSize = true;
			this.animationCheckBox.Location = new System.Drawing.Point(21, 86);
			this.animationCheckBox.Name = "animationCheckBox";
			this.animationCheckBox.Size = new System.Drawing.Size(72, 17);
			this.animationCheckBox.TabIndex = 8;
			this.animationCheckBox.Text = "Animation";
			this.animationCheckBox.UseVisualStyleBackColor = true;
			this.animationCheckBox.CheckedChanged += new System.EventHandler(this.animationCheckBox_CheckedChanged);
			// 
			// spriteTextureComboBox
			// 
			this.spriteTextureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.spriteTextureComboBox.FormattingEnabled = true;
			this.spriteTextureComboBox.Location = new System.Drawing.Point(59, 28);
			this.spriteTextureComboBox.Name = "spriteTextureComboBox";
			this.spriteTextureComboBox.Size = new System.Drawing.Size(213, 21);
			this.spriteTextureComboBox.TabIndex = 7;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(150, 62);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(73, 13);
			this.label10.TabIndex = 6;
			this.label10.Text = "Frame Height:";
			// 
			// spriteFrameHeightBox
			// 
			this.spriteFrameHeightBox.Location = new System.Drawing.Point(226, 60);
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
			this.label8.Location = new System.Drawing.Point(18, 62);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Frame Width:";
			// 
			// spriteFrameWidthBox
			// 
			this.spriteFrameWidthBox.Location = new System.Drawing.Point(94, 60);
			this.spriteFrameWidthBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.spriteFrameWidthBox.Name = "spriteFrameWidthBox";
			this.spriteFrameWidthBox.Size = new System.Drawing.Size(46, 20);
			this.spriteFrameWidthBox.TabIndex = 3;
			// 
			// textureLabel
			// 
			this.textureLabel.AutoSize = true;
			this.textureLabel.Location = new System.Drawing.Point(7, 31);
			this.textureLabel.Name = "textureLabel";
			this.textureLabel.Size = new System.Drawing.Size(46, 13);
			this.textureLabel.TabIndex = 0;
			this.textureLabel.Text = "Texture:";
			// 
			// spritePropertiesGroupBox
			// 
			this.spritePropertiesGroupBox.Controls.Add(this.behaviorComboBox);
			this.spritePropertiesGroupBox.Controls.Add(this.label6);
			this.spritePropertiesGroupBox.Location = new System.Drawing.Point(11, 332);
			this.spritePropertiesGroupBox.Name = "spritePropertiesGroupBox";
			this.spritePropertiesGroupBox.Size = new System.Drawing.Size(317, 50);
			this.spritePropertiesGroupBox.TabIndex = 1;
			this.spritePropertiesGroupBox.TabStop = false;
			this.spritePropertiesGroupBox.Text = "Properties";
			// 
			// behaviorComboBox
			// 
			this.behaviorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.behaviorComboBox.FormattingEnabled = true;
			this.behaviorComboBox.Location = new System.Drawing.Point(75, 22);
			this.behaviorComboBox.Name = "behaviorComboBox";
			this.behaviorComboBox.Size = new System.Drawing.Size(228, 21);
			this.behaviorComboBox.TabIndex = 11;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(17, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Behavior:";
			// 
			// SpriteEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(527, 424);
			this.Controls.Add(this.spriteSplitContainer);
			this.Name = "SpriteEditor";
			this.ShowInTaskbar = false;
			this.Text = "SpriteEditor";
			this.spriteSplitContainer.Panel1.ResumeLayout(false);
			this.spriteSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spriteSplitContainer)).EndInit();
			this.spriteSplitContainer.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.spriteGroupBox.ResumeLayout(false);
			this.spriteGroupBox.PerformLayout();
			this.textureGroupBox.ResumeLayout(false);
			this.textureGroupBox.PerformLayout();
			this.animationGroupBox.ResumeLayout(false);
			this.animationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowCountBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startFrameBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameCountBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spriteFrameHeightBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spriteFrameWidthBox)).EndInit();
			this.spritePropertiesGroupBox.ResumeLayout(false);
			this.spritePropertiesGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
