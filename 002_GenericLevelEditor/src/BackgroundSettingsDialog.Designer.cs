namespace GenericLevelEditor
{
    partial class BackgroundSettingsDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox backgroundPictureBox;
        private System.Windows.Forms.CheckBox repeatXCheckBox;
        private System.Windows.Forms.CheckBox repeatYCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown offsetXBox;
        private System.Windows.Forms.NumericUpDown offsetYBox;
        private System.Windows.Forms.CheckBox scrollingCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox autoScrollCheckBox;
        private System.Windows.Forms.NumericUpDown scrollingSpeedBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button backgroundColorButton;
        private System.Windows.Forms.GroupBox backgroundGroupBox;
        private System.Windows.Forms.ComboBox backgroundImageComboBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox layersListBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button clearBackgroundButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.repeatXCheckBox = new System.Windows.Forms.CheckBox();
            this.repeatYCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.offsetXBox = new System.Windows.Forms.NumericUpDown();
            this.offsetYBox = new System.Windows.Forms.NumericUpDown();
            this.scrollingCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            this.scrollingSpeedBox = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.backgroundColorButton = new System.Windows.Forms.Button();
            this.backgroundGroupBox = new System.Windows.Forms.GroupBox();
            this.backgroundImageComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.layersListBox = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.backgroundPictureBox = new System.Windows.Forms.PictureBox();
            this.clearBackgroundButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.offsetXBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetYBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollingSpeedBox)).BeginInit();
            this.backgroundGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Background Image:";
            // 
            // repeatXCheckBox
            // 
            this.repeatXCheckBox.AutoSize = true;
            this.repeatXCheckBox.Location = new System.Drawing.Point(119, 65);
            this.repeatXCheckBox.Name = "repeatXCheckBox";
            this.repeatXCheckBox.Size = new System.Drawing.Size(71, 17);
            this.repeatXCheckBox.TabIndex = 5;
            this.repeatXCheckBox.Text = "Repeat X";
            this.repeatXCheckBox.UseVisualStyleBackColor = true;
            // 
            // repeatYCheckBox
            // 
            this.repeatYCheckBox.AutoSize = true;
            this.repeatYCheckBox.Location = new System.Drawing.Point(119, 88);
            this.repeatYCheckBox.Name = "repeatYCheckBox";
            this.repeatYCheckBox.Size = new System.Drawing.Size(71, 17);
            this.repeatYCheckBox.TabIndex = 6;
            this.repeatYCheckBox.Text = "Repeat Y";
            this.repeatYCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Offset X:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Offset Y:";
            // 
            // offsetXBox
            // 
            this.offsetXBox.Location = new System.Drawing.Point(58, 64);
            this.offsetXBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.offsetXBox.Name = "offsetXBox";
            this.offsetXBox.Size = new System.Drawing.Size(55, 20);
            this.offsetXBox.TabIndex = 9;
            // 
            // offsetYBox
            // 
            this.offsetYBox.Location = new System.Drawing.Point(58, 87);
            this.offsetYBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.offsetYBox.Name = "offsetYBox";
            this.offsetYBox.Size = new System.Drawing.Size(55, 20);
            this.offsetYBox.TabIndex = 10;
            // 
            // scrollingCheckBox
            // 
            this.scrollingCheckBox.AutoSize = true;
            this.scrollingCheckBox.Location = new System.Drawing.Point(14, 121);
            this.scrollingCheckBox.Name = "scrollingCheckBox";
            this.scrollingCheckBox.Size = new System.Drawing.Size(66, 17);
            this.scrollingCheckBox.TabIndex = 15;
            this.scrollingCheckBox.Text = "Scrolling";
            this.scrollingCheckBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(106, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Scrolling Speed:";
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.AutoSize = true;
            this.autoScrollCheckBox.Location = new System.Drawing.Point(14, 144);
            this.autoScrollCheckBox.Name = "autoScrollCheckBox";
            this.autoScrollCheckBox.Size = new System.Drawing.Size(77, 17);
            this.autoScrollCheckBox.TabIndex = 17;
            this.autoScrollCheckBox.Text = "Auto Scroll";
            this.autoScrollCheckBox.UseVisualStyleBackColor = true;
            // 
            // scrollingSpeedBox
            // 
            this.scrollingSpeedBox.DecimalPlaces = 2;
            this.scrollingSpeedBox.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.scrollingSpeedBox.Location = new System.Drawing.Point(196, 120);
            this.scrollingSpeedBox.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.scrollingSpeedBox.Name = "scrollingSpeedBox";
            this.scrollingSpeedBox.Size = new System.Drawing.Size(51, 20);
            this.scrollingSpeedBox.TabIndex = 18;
            this.scrollingSpeedBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Background Color:";
            // 
            // backgroundColorButton
            // 
            this.backgroundColorButton.Location = new System.Drawing.Point(104, 3);
            this.backgroundColorButton.Name = "backgroundColorButton";
            this.backgroundColorButton.Size = new System.Drawing.Size(53, 20);
            this.backgroundColorButton.TabIndex = 20;
            this.backgroundColorButton.UseVisualStyleBackColor = true;
            this.backgroundColorButton.Click += new System.EventHandler(this.backgroundColorButton_Click);
            // 
            // backgroundGroupBox
            // 
            this.backgroundGroupBox.Controls.Add(this.clearBackgroundButton);
            this.backgroundGroupBox.Controls.Add(this.backgroundImageComboBox);
            this.backgroundGroupBox.Controls.Add(this.saveButton);
            this.backgroundGroupBox.Controls.Add(this.scrollingSpeedBox);
            this.backgroundGroupBox.Controls.Add(this.autoScrollCheckBox);
            this.backgroundGroupBox.Controls.Add(this.label5);
            this.backgroundGroupBox.Controls.Add(this.scrollingCheckBox);
            this.backgroundGroupBox.Controls.Add(this.offsetYBox);
            this.backgroundGroupBox.Controls.Add(this.offsetXBox);
            this.backgroundGroupBox.Controls.Add(this.label3);
            this.backgroundGroupBox.Controls.Add(this.label2);
            this.backgroundGroupBox.Controls.Add(this.repeatYCheckBox);
            this.backgroundGroupBox.Controls.Add(this.repeatXCheckBox);
            this.backgroundGroupBox.Controls.Add(this.backgroundPictureBox);
            this.backgroundGroupBox.Controls.Add(this.label1);
            this.backgroundGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundGroupBox.Location = new System.Drawing.Point(0, 0);
            this.backgroundGroupBox.Name = "backgroundGroupBox";
            this.backgroundGroupBox.Size = new System.Drawing.Size(437, 241);
            this.backgroundGroupBox.TabIndex = 21;
            this.backgroundGroupBox.TabStop = false;
            this.backgroundGroupBox.Text = "Background Settings";
            // 
            // backgroundImageComboBox
            // 
            this.backgroundImageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backgroundImageComboBox.FormattingEnabled = true;
            this.backgroundImageComboBox.Location = new System.Drawing.Point(119, 31);
            this.backgroundImageComboBox.Name = "backgroundImageComboBox";
            this.backgroundImageComboBox.Size = new System.Drawing.Size(203, 21);
            this.backgroundImageComboBox.TabIndex = 22;
            this.backgroundImageComboBox.SelectedIndexChanged += new System.EventHandler(this.backgroundImageComboBox_SelectedIndexChanged);
            // 
            // saveButton
            // 
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.saveButton.Location = new System.Drawing.Point(3, 213);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(431, 25);
            this.saveButton.TabIndex = 21;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.layersListBox);
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.backgroundGroupBox);
            this.splitContainer1.Size = new System.Drawing.Size(613, 241);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 22;
            // 
            // layersListBox
            // 
            this.layersListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layersListBox.FormattingEnabled = true;
            this.layersListBox.Items.AddRange(new object[] {
            "BG Layer 1 (Back)",
            "BG Layer 2",
            "BG Layer 3",
            "BG Layer 4 (Front)"});
            this.layersListBox.Location = new System.Drawing.Point(0, 31);
            this.layersListBox.Name = "layersListBox";
            this.layersListBox.Size = new System.Drawing.Size(172, 210);
            this.layersListBox.TabIndex = 0;
            this.layersListBox.SelectedIndexChanged += new System.EventHandler(this.layersListBox_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.backgroundColorButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(172, 31);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // backgroundPictureBox
            // 
            this.backgroundPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backgroundPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backgroundPictureBox.Location = new System.Drawing.Point(328, 29);
            this.backgroundPictureBox.Name = "backgroundPictureBox";
            this.backgroundPictureBox.Size = new System.Drawing.Size(85, 57);
            this.backgroundPictureBox.TabIndex = 4;
            this.backgroundPictureBox.TabStop = false;
            // 
            // clearBackgroundButton
            // 
            this.clearBackgroundButton.Location = new System.Drawing.Point(323, 177);
            this.clearBackgroundButton.Name = "clearBackgroundButton";
            this.clearBackgroundButton.Size = new System.Drawing.Size(110, 27);
            this.clearBackgroundButton.TabIndex = 23;
            this.clearBackgroundButton.Text = "Clear Background";
            this.clearBackgroundButton.UseVisualStyleBackColor = true;
            this.clearBackgroundButton.Click += new System.EventHandler(this.clearBackgroundButton_Click);
            // 
            // BackgroundSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 241);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BackgroundSettingsDialog";
            this.ShowInTaskbar = false;
            this.Text = "Background Settings";
            ((System.ComponentModel.ISupportInitialize)(this.offsetXBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetYBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scrollingSpeedBox)).EndInit();
            this.backgroundGroupBox.ResumeLayout(false);
            this.backgroundGroupBox.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
