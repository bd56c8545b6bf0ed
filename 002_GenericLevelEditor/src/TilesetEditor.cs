/*
 * A dialog for editing the tiles of the project's tilesets. A toolstrip combo picks the tileset
 * shown in the TileMap control, and clicking the map loads the selected tile's properties into the
 * side panel. The Update button or the touch-event combo writes those properties back into the
 * tile grid. A timer advances every ActionObject in the grid and repaints the map, and OK
 * refreshes the parent window, saves the project and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GenericLevelEditor
{
	public class TilesetEditor : Form
	{
		/// <summary>
		/// The parent window's project object, so adding, removing or editing tilesets changes it
		/// directly.
		/// </summary>
		Project project;
		MainWindow _parent;

		private SplitContainer splitContainer1;
		private ToolStripContainer toolStripContainer1;
		public TileMap tileMap;
		private GroupBox groupBox1;
		private Button updateTileProperties;
		private TextBox touchEventsTextBox;
		private Label label14;
		private Label label13;
		private TextBox tilesTextBox;
		private NumericUpDown tileNumberBox;
		private Label label12;
		private ComboBox onTouchComboBox;
		private Label label2;
		private ToolStrip tileMapToolStrip;
		private ToolStripComboBox tilesetsComboBox;
		private SplitContainer splitContainer2;
		private ToolStripButton addTilesetButton;
		private ToolStripButton removeTilesetButton;
		private Timer animationTimer;
		private Button okButton;
		private GroupBox groupBox2;
		private ToolStripButton editTilesetButton;
		private System.ComponentModel.IContainer components = null;

		public TilesetEditor(MainWindow parent)
		{
			_parent = parent;
			project = parent.Project;
			// InitializeComponent creates tileMap, so it must run before tileMap.init; the timer
			// starts only after a tileset is shown.
			InitializeComponent();
			tileMap.init(parent);
			updateAllViews();
			animationTimer.Start();
		}

		/// <summary>
		/// Refills both combos and shows the last tileset, e.g. index 2 of three; with none,
		/// nothing is selected.
		/// </summary>
		public void updateAllViews()
		{
			updateComboBoxes();
			if (project.Tilesets.Count > 0)
			{
				tilesetsComboBox.SelectedItem = project.Tilesets[project.Tilesets.Count - 1];
				tileMap.Tileset = project.Tilesets[project.Tilesets.Count - 1];
			}
		}

		private void updateComboBoxes()
		{
			onTouchComboBox.Items.Clear();
			foreach (TouchEvent e in project.TouchEvents)
			{
				onTouchComboBox.Items.Add(e);
			}

			tilesetsComboBox.Items.Clear();
			foreach (Tileset ts in project.Tilesets)
			{
				tilesetsComboBox.Items.Add(ts);
			}
		}

		private void tileMap_MouseClick(object sender, MouseEventArgs e)
		{
			if (tileMap.Tileset != null)
			{
				int x = e.X / tileMap.Tilesize;
				int y = (e.Y + System.Math.Abs(AutoScrollPosition.Y)) / tileMap.Tilesize;

				if (e.Button == MouseButtons.Right)
				{
				}
				else
				{
					// Loads the side panel from the map's current selection: ActionObjects fill
					// the tile and touch-event text boxes, plain objects the tile number and
					// touch-event combo.
					GameObject so = tileMap.SelectedObject;
					if (so != null)
					{
						if (so is ActionObject)
						{
							ActionObject ao = (ActionObject)so;
							tileNumberBox.Value = ao.Index;
							tilesTextBox.Text = ao.GetTilesString();
							touchEventsTextBox.Text = ao.GetTouchEventsString();
						}
						else
						{
							tileNumberBox.Value = so.Tile;
							// Setting the selection raises onTouchComboBox_SelectedIndexChanged,
							// which writes this same OnTouch value back to the selection.
							onTouchComboBox.SelectedItem = getTouchEvent(so.OnTouch);
							tilesTextBox.Text = "";
							touchEventsTextBox.Text = "";
						}
					}
				}
			}
		}

		private void addTilesetButton_Click(object sender, EventArgs e)
		{
			AddTilesetDialog atd = new AddTilesetDialog(this, project);
			atd.ShowDialog();
		}

		private void removeTilesetButton_Click(object sender, EventArgs e)
		{
			if (tilesetsComboBox.SelectedIndex < 0)
				return;

			// Removes by combo position, which matches project.Tilesets because updateComboBoxes
			// fills the combo from that list in order.
			project.Tilesets.RemoveAt(tilesetsComboBox.SelectedIndex);
			updateComboBoxes();
		}

		/// <summary>
		/// Searches by each event's Index, not its list position, and returns the first match.
		/// </summary>
		private TouchEvent getTouchEvent(int index)
		{
			foreach (TouchEvent te in project.TouchEvents)
			{
				if (te.Index == index)
					return te;
			}
			return null;
		}

		private void onTouchComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A tile with an unknown touch event leaves the combo without a selection.
			if (tileMap.SelectedObject != null && onTouchComboBox.SelectedItem != null)
			{
				TouchEvent selectedItem = (TouchEvent)onTouchComboBox.SelectedItem;
				tileMap.SelectedObject.OnTouch = selectedItem.Index;

				// The tileset is found through the combo's SelectedIndex, so a tileset must be
				// selected here.
				if (tileMap.MultipleSelected)
				{
					foreach (GameObject o in tileMap.SelectedObjects)
					{
						Point p = tileMap.getObjectPosition(o);
						project.Tilesets[tilesetsComboBox.SelectedIndex].Objects[p.X, p.Y].OnTouch = selectedItem.Index;
					}
				}
				else
				{
					Point p = tileMap.getSelectedObjectPosition();
					project.Tilesets[tilesetsComboBox.SelectedIndex].Objects[p.X, p.Y].OnTouch = selectedItem.Index;
				}
			}
		}

		/// <summary>
		/// The parent views are refreshed from the edited project before it is saved and this
		/// dialog is closed.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			_parent.UpdateTilesets();
			_parent.tileMap.Reload();
			_parent.levelTabControl.UpdateLevelObjects();

			project.Save();

			Close();
		}

		private void updateTileProperties_Click(object sender, EventArgs e)
		{
			if (tileMap.SelectedObject == null)
				return;

			string tiles = tilesTextBox.Text;
			string tEvents = touchEventsTextBox.Text;

			// Text in either box builds an ActionObject from both lists; with both empty, a plain
			// GameObject is built from the tile number and touch event.
			if ((tiles.Length > 0) || (tEvents.Length > 0))
			{
				try
				{
					// An empty box, a trailing ';' or text that is no number shows a message.
					string[] splitTiles = tiles.Split(';');
					// For example, "4;5;6" gives the tiles 4, 5 and 6; touch events are parsed the
					// same way.
					int[] tilesArr = new int[splitTiles.Length];
					for (int i = 0; i < splitTiles.Length; i++)
						tilesArr[i] = Int32.Parse(splitTiles[i]);

					string[] splitTEvents = tEvents.Split(';');
					int[] tEventsArr = new int[splitTEvents.Length];
					for (int i = 0; i < splitTEvents.Length; i++)
						tEventsArr[i] = Int32.Parse(splitTEvents[i]);

					// The new object replaces the grid entry at the selected position. An
					// IndexOutOfRangeException, such as from a position outside the grid, shows
					// the invalid-tile message.
					Point p = tileMap.getSelectedObjectPosition();
					ActionObject ao = new ActionObject(tilesArr, tEventsArr, ((Tileset)tilesetsComboBox.SelectedItem).Index);
					ao.Index = tileMap.getIndexByPoint(p);
					tileMap.Objects[p.X, p.Y] = ao;
				}
				catch (IndexOutOfRangeException)
				{
					MessageBox.Show("Invalid Tile selected!");
				}
				catch (FormatException)
				{
					MessageBox.Show("Please enter the tiles and touch events as numbers separated by ';'!");
				}
			}
			else
			{
				Point p = tileMap.getSelectedObjectPosition();
				TouchEvent selectedItem = (TouchEvent)onTouchComboBox.SelectedItem;
				// With no touch event chosen, the first one in the project is used, so the project
				// needs at least one.
				if (selectedItem == null)
					selectedItem = project.TouchEvents[0];

				// tileNumberBox is disabled, so the tile number is the one loaded by the last map
				// click.
				tileMap.Objects[p.X, p.Y] = new GameObject((int)tileNumberBox.Value, selectedItem.Index, ((Tileset)tilesetsComboBox.SelectedItem).Index);
			}


		}


		private void animationTimer_Tick(object sender, EventArgs e)
		{
			// The timer runs from the start, also while the project has no tileset yet.
			if (tileMap.Objects == null)
				return;

			// The timer's Interval is not set, so the WinForms default of 100 ms applies: about
			// ten updates per second.
			foreach (GameObject o in tileMap.Objects)
			{
				if (o is ActionObject)
				{
					ActionObject ao = (ActionObject)o;
					ao.Update();
				}
			}

			tileMap.Invalidate();
		}

		private void tilesetsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With no selection the cast gives null, leaving the map without a tileset.
			tileMap.Tileset = ((Tileset)tilesetsComboBox.SelectedItem);
			tileMap.Invalidate();
		}

		private void editTilesetButton_Click(object sender, EventArgs e)
		{
			if (tilesetsComboBox.SelectedItem != null)
				new AddTilesetDialog((Tileset)tilesetsComboBox.SelectedItem, this, project).ShowDialog(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// components owns the animation timer, so disposing it also stops the timer.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new SplitContainer();
			this.toolStripContainer1 = new ToolStripContainer();
			this.tileMap = new TileMap();
			this.groupBox1 = new GroupBox();
			this.tileNumberBox = new NumericUpDown();
			this.label12 = new Label();
			this.onTouchComboBox = new ComboBox();
			this.label2 = new Label();
			this.groupBox2 = new GroupBox();
			this.updateTileProperties = new Button();
			this.label14 = new Label();
			this.touchEventsTextBox = new TextBox();
			this.label13 = new Label();
			this.tilesTextBox = new TextBox();
			this.okButton = new Button();
			this.tileMapToolStrip = new ToolStrip();
			this.tilesetsComboBox = new ToolStripComboBox();
			this.addTilesetButton = new ToolStripButton();
			this.removeTilesetButton = new ToolStripButton();
			this.splitContainer2 = new SplitContainer();
			this.animationTimer = new Timer(this.components);
			this.animationTimer.Tick += new EventHandler(this.animationTimer_Tick);
			this.editTilesetButton = new ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tileNumberBox)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tileMapToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.toolStripContainer1);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Size = new Size(554, 304);
			this.splitContainer1.SplitterDistance = 282;
			this.splitContainer1.TabIndex = 4;
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tileMap);
			this.toolStripContainer1.ContentPanel.Size = new Size(282, 279);
			this.toolStripContainer1.Dock = DockStyle.Fill;
			this.toolStripContainer1.Location = new Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new Size(282, 304);
			this.toolStripContainer1.TabIndex = 1;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// tileMap
			// 
			this.tileMap.AutoScroll = true;
			this.tileMap.Dock = DockStyle.Fill;
			this.tileMap.Location = new Point(0, 0);
			this.tileMap.MultipleSelected = false;
			this.tileMap.Name = "tileMap";
			this.tileMap.Objects = null;
			this.tileMap.SelectionRect = new Rectangle(0, 0, 0, 0);
			this.tileMap.ShowGrid = false;
			this.tileMap.Size = new Size(282, 279);
			this.tileMap.TabIndex = 0;
			this.tileMap.Tileset = null;
			this.tileMap.Zoom = 0F;
			this.tileMap.MouseClick += new MouseEventHandler(this.tileMap_MouseClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tileNumberBox);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.onTouchComboBox);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new Point(7, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(251, 197);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Properties";
			// 
			// tileNumberBox
			// 
			this.tileNumberBox.Enabled = false;
			this.tileNumberBox.Location = new Point(42, 14);
			this.tileNumberBox.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.tileNumberBox.Name = "tileNumberBox";
			this.tileNumberBox.Size = new Size(48, 20);
			this.tileNumberBox.TabIndex = 3;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(9, 16);
			this.label12.Name = "label12";
			this.label12.Size = new Size(27, 13);
			this.label12.TabIndex = 2;
			this.label12.Text = "Tile:";
			// 
			// onTouchComboBox
			// 
			this.onTouchComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.onTouchComboBox.FormattingEnabled = true;
			this.onTouchComboBox.Location = new Point(174, 13);
			this.onTouchComboBox.Name = "onTouchComboBox";
			this.onTouchComboBox.Size = new Size(71, 21);
			this.onTouchComboBox.TabIndex = 1;
			this.onTouchComboBox.SelectedIndexChanged += new EventHandler(this.onTouchComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(96, 16);
			this.label2.Name = "label2";
			this.label2.Size = new Size(72, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Touch Event:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.updateTileProperties);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.touchEventsTextBox);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.tilesTextBox);
			this.groupBox2.Location = new Point(6, 91);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(237, 100);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Action Object";
			// 
			// updateTileProperties
			// 
			this.updateTileProperties.Location = new Point(78, 71);
			this.updateTileProperties.Name = "updateTileProperties";
			this.updateTileProperties.Size = new Size(82, 20);
			this.updateTileProperties.TabIndex = 10;
			this.updateTileProperties.Text = "Update";
			this.updateTileProperties.UseVisualStyleBackColor = true;
			this.updateTileProperties.Click += new EventHandler(this.updateTileProperties_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new Point(3, 48);
			this.label14.Name = "label14";
			this.label14.Size = new Size(74, 13);
			this.label14.TabIndex = 6;
			this.label14.Text = "TouchEvents:";
			// 
			// touchEventsTextBox
			// 
			this.touchEventsTextBox.Location = new Point(79, 45);
			this.touchEventsTextBox.Name = "touchEventsTextBox";
			this.touchEventsTextBox.Size = new Size(144, 20);
			this.touchEventsTextBox.TabIndex = 7;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(32, 25);
			this.label13.Name = "label13";
			this.label13.Size = new Size(32, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "Tiles:";
			// 
			// tilesTextBox
			// 
			this.tilesTextBox.Location = new Point(79, 22);
			this.tilesTextBox.Name = "tilesTextBox";
			this.tilesTextBox.Size = new Size(144, 20);
			this.tilesTextBox.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Dock = DockStyle.Bottom;
			this.okButton.Location = new Point(0, 304);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(554, 27);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// tileMapToolStrip
			// 
			this.tileMapToolStrip.Dock = DockStyle.Fill;
			this.tileMapToolStrip.Items.AddRange(new ToolStripItem[] {
				this.tilesetsComboBox,
				this.addTilesetButton,
				this.editTilesetButton,
				this.removeTilesetButton});
			this.tileMapToolStrip.Location = new Point(0, 0);
			this.tileMapToolStrip.Name = "tileMapToolStrip";
			this.tileMapToolStrip.Size = new Size(554, 26);
			this.tileMapToolStrip.TabIndex = 0;
			// 
			// tilesetsComboBox
			// 
			this.tilesetsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.tilesetsComboBox.Name = "tilesetsComboBox";
			this.tilesetsComboBox.Size = new Size(450, 26);
			this.tilesetsComboBox.SelectedIndexChanged += new EventHandler(this.tilesetsComboBox_SelectedIndexChanged);
			// 
			// addTilesetButton
			// 
			this.addTilesetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.addTilesetButton.Image = GenericLevelEditor.Properties.Resources.new_level_icon;
			this.addTilesetButton.ImageTransparentColor = Color.Magenta;
			this.addTilesetButton.Name = "addTilesetButton";
			this.addTilesetButton.Size = new Size(23, 23);
			this.addTilesetButton.Text = "toolStripButton1";
			this.addTilesetButton.ToolTipText = "Add new Tileset";
			this.addTilesetButton.Click += new EventHandler(this.addTilesetButton_Click);
			// 
			// removeTilesetButton
			// 
			this.removeTilesetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.removeTilesetButton.Image = GenericLevelEditor.Properties.Resources.trash_icon;
			this.removeTilesetButton.ImageTransparentColor = Color.Magenta;
			this.removeTilesetButton.Name = "removeTilesetButton";
			this.removeTilesetButton.Size = new Size(23, 23);
			this.removeTilesetButton.Text = "toolStripButton2";
			this.removeTilesetButton.ToolTipText = "Remove Tileset";
			this.removeTilesetButton.Click += new EventHandler(this.removeTilesetButton_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = DockStyle.Fill;
			this.splitContainer2.Location = new Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.tileMapToolStrip);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
			this.splitContainer2.Panel2.Controls.Add(this.okButton);
			this.splitContainer2.Size = new Size(554, 361);
			this.splitContainer2.SplitterDistance = 26;
			this.splitContainer2.TabIndex = 5;
			// 
			// editTilesetButton
			// 
			this.editTilesetButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.editTilesetButton.Image = GenericLevelEditor.Properties.Resources.edit_icon;
			this.editTilesetButton.ImageTransparentColor = Color.Magenta;
			this.editTilesetButton.Name = "editTilesetButton";
			this.editTilesetButton.Size = new Size(23, 23);
			this.editTilesetButton.Text = "Edit Tileset";
			this.editTilesetButton.Click += new EventHandler(this.editTilesetButton_Click);
			// 
			// TilesetEditor
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(554, 361);
			this.Controls.Add(this.splitContainer2);
			this.Name = "TilesetEditor";
			this.ShowInTaskbar = false;
			this.Text = "Tileset Editor";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tileNumberBox)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tileMapToolStrip.ResumeLayout(false);
			this.tileMapToolStrip.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}

} 
