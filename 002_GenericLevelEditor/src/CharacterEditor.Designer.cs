namespace GenericLevelEditor
{
    partial class CharacterEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.useDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.frameWidthBox = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.frameHeightBox = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.animationComboBox = new System.Windows.Forms.ComboBox();
            this.physicsGroupBox = new System.Windows.Forms.GroupBox();
            this.frameSelector = new GenericLevelEditor.CharacterFrameSelector();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.frameWidthBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameHeightBox)).BeginInit();
            this.SuspendLayout();
            // 
            // useDefaultCheckBox
            // 
            this.useDefaultCheckBox.Location = new System.Drawing.Point(12, 12);
            this.useDefaultCheckBox.Name = "useDefaultCheckBox";
            this.useDefaultCheckBox.Size = new System.Drawing.Size(200, 20);
            this.useDefaultCheckBox.TabIndex = 0;
            this.useDefaultCheckBox.AutoSize = true;
            this.useDefaultCheckBox.Text = "Use default character";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Text = "Image:";
            // 
            // imageTextBox
            // 
            this.imageTextBox.Location = new System.Drawing.Point(90, 41);
            this.imageTextBox.Name = "imageTextBox";
            this.imageTextBox.Size = new System.Drawing.Size(170, 20);
            this.imageTextBox.TabIndex = 2;
            this.imageTextBox.ReadOnly = true;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(266, 40);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(29, 22);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 4;
            this.label2.AutoSize = true;
            this.label2.Text = "Frame width:";
            // 
            // frameWidthBox
            // 
            this.frameWidthBox.Location = new System.Drawing.Point(90, 70);
            this.frameWidthBox.Name = "frameWidthBox";
            this.frameWidthBox.Size = new System.Drawing.Size(60, 20);
            this.frameWidthBox.TabIndex = 5;
            this.frameWidthBox.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.frameWidthBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.frameWidthBox.Value = new decimal(new int[] { 80, 0, 0, 0 });
            this.frameWidthBox.ValueChanged += new System.EventHandler(this.frameSizeBox_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(160, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 6;
            this.label3.AutoSize = true;
            this.label3.Text = "Height:";
            // 
            // frameHeightBox
            // 
            this.frameHeightBox.Location = new System.Drawing.Point(205, 70);
            this.frameHeightBox.Name = "frameHeightBox";
            this.frameHeightBox.Size = new System.Drawing.Size(60, 20);
            this.frameHeightBox.TabIndex = 7;
            this.frameHeightBox.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.frameHeightBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.frameHeightBox.Value = new decimal(new int[] { 128, 0, 0, 0 });
            this.frameHeightBox.ValueChanged += new System.EventHandler(this.frameSizeBox_ValueChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 8;
            this.label4.AutoSize = true;
            this.label4.Text = "Animation:";
            // 
            // animationComboBox
            // 
            this.animationComboBox.Location = new System.Drawing.Point(90, 99);
            this.animationComboBox.Name = "animationComboBox";
            this.animationComboBox.Size = new System.Drawing.Size(120, 21);
            this.animationComboBox.TabIndex = 9;
            this.animationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.animationComboBox.SelectedIndexChanged += new System.EventHandler(this.animationComboBox_SelectedIndexChanged);
            // 
            // physicsGroupBox
            // 
            this.physicsGroupBox.Location = new System.Drawing.Point(12, 132);
            this.physicsGroupBox.Name = "physicsGroupBox";
            this.physicsGroupBox.Size = new System.Drawing.Size(340, 166);
            this.physicsGroupBox.TabIndex = 10;
            this.physicsGroupBox.Text = "Physics";
            // 
            // frameSelector
            // 
            this.frameSelector.Location = new System.Drawing.Point(360, 12);
            this.frameSelector.Name = "frameSelector";
            this.frameSelector.Size = new System.Drawing.Size(440, 286);
            this.frameSelector.TabIndex = 11;
            this.frameSelector.AutoScroll = true;
            this.frameSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frameSelector.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frameSelector_MouseUp);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(648, 308);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(73, 22);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(727, 308);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(73, 22);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // CharacterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 340);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.frameSelector);
            this.Controls.Add(this.physicsGroupBox);
            this.Controls.Add(this.animationComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.frameHeightBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.frameWidthBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.imageTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.useDefaultCheckBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CharacterEditor";
            this.Text = "Character Editor";
            ((System.ComponentModel.ISupportInitialize)(this.frameWidthBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameHeightBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox useDefaultCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox imageTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown frameWidthBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown frameHeightBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox animationComboBox;
        private System.Windows.Forms.GroupBox physicsGroupBox;
        private GenericLevelEditor.CharacterFrameSelector frameSelector;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
