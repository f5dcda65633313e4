namespace SolneTro
{
    partial class CreateNewPaperDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            if (m_Pv != null)
            {
                m_Pv.Dispose(); //DCやMemoryDCなどものすごい数のGDIオブジェクトを解放しているため必ず解放する必要あり
            }
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.VerticalRadioButton = new System.Windows.Forms.RadioButton();
			this.HorizonRadioButton = new System.Windows.Forms.RadioButton();
			this.PaperWidthSelectComboBox = new System.Windows.Forms.ComboBox();
			this.PaperLengthTarckBar = new System.Windows.Forms.TrackBar();
			this.CloseButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.PreviewPictureBox = new System.Windows.Forms.PictureBox();
			this.PaperOrientationLabel = new System.Windows.Forms.Label();
			this.PaperSizeLabel = new System.Windows.Forms.Label();
			this.RollPaperWidthLabel = new System.Windows.Forms.Label();
			this.LengthLabel = new System.Windows.Forms.Label();
			this.TrackBarDownButton = new System.Windows.Forms.Button();
			this.TrackBarUpButton = new System.Windows.Forms.Button();
			this.PaperLengthUnitLabel = new System.Windows.Forms.Label();
			this.PaperLengthLimitLabel = new System.Windows.Forms.Label();
			this.PaperLengthUpDown = new System.Windows.Forms.NumericUpDown();
			this.VerticalDiscriptionLabel = new System.Windows.Forms.Label();
			this.HorizonDiscriptionLabel = new System.Windows.Forms.Label();
			this.HorizonImagePictureBox = new System.Windows.Forms.PictureBox();
			this.VerticalIamgePictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PaperLengthTarckBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PaperLengthUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HorizonImagePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VerticalIamgePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// VerticalRadioButton
			// 
			this.VerticalRadioButton.AutoSize = true;
			this.VerticalRadioButton.Location = new System.Drawing.Point(377, 93);
			this.VerticalRadioButton.Name = "VerticalRadioButton";
			this.VerticalRadioButton.Size = new System.Drawing.Size(63, 16);
			this.VerticalRadioButton.TabIndex = 3;
			this.VerticalRadioButton.TabStop = true;
			this.VerticalRadioButton.Text = "Vertical";
			this.VerticalRadioButton.UseVisualStyleBackColor = true;
			this.VerticalRadioButton.CheckedChanged += new System.EventHandler(this.VerticalRadioButton_CheckedChanged);
			// 
			// HorizonRadioButton
			// 
			this.HorizonRadioButton.AutoSize = true;
			this.HorizonRadioButton.Location = new System.Drawing.Point(377, 58);
			this.HorizonRadioButton.Name = "HorizonRadioButton";
			this.HorizonRadioButton.Size = new System.Drawing.Size(61, 16);
			this.HorizonRadioButton.TabIndex = 1;
			this.HorizonRadioButton.TabStop = true;
			this.HorizonRadioButton.Text = "Horizon";
			this.HorizonRadioButton.UseVisualStyleBackColor = true;
			// 
			// PaperWidthSelectComboBox
			// 
			this.PaperWidthSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PaperWidthSelectComboBox.FormattingEnabled = true;
			this.PaperWidthSelectComboBox.Location = new System.Drawing.Point(461, 177);
			this.PaperWidthSelectComboBox.MaxDropDownItems = 20;
			this.PaperWidthSelectComboBox.Name = "PaperWidthSelectComboBox";
			this.PaperWidthSelectComboBox.Size = new System.Drawing.Size(165, 20);
			this.PaperWidthSelectComboBox.TabIndex = 7;
			this.PaperWidthSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.PaperWidthSelectComboBox_SelectedIndexChanged);
			// 
			// PaperLengthTarckBar
			// 
			this.PaperLengthTarckBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PaperLengthTarckBar.Location = new System.Drawing.Point(332, 250);
			this.PaperLengthTarckBar.Name = "PaperLengthTarckBar";
			this.PaperLengthTarckBar.Size = new System.Drawing.Size(320, 45);
			this.PaperLengthTarckBar.TabIndex = 13;
			this.PaperLengthTarckBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.PaperLengthTarckBar.Scroll += new System.EventHandler(this.PaperLengthTarckBar_Scroll);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(604, 303);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 16;
			this.CloseButton.Text = "Cancel";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(512, 303);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 15;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// PreviewPictureBox
			// 
			this.PreviewPictureBox.Location = new System.Drawing.Point(12, 25);
			this.PreviewPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.PreviewPictureBox.Name = "PreviewPictureBox";
			this.PreviewPictureBox.Size = new System.Drawing.Size(280, 280);
			this.PreviewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.PreviewPictureBox.TabIndex = 7;
			this.PreviewPictureBox.TabStop = false;
			// 
			// PaperOrientationLabel
			// 
			this.PaperOrientationLabel.AutoSize = true;
			this.PaperOrientationLabel.Location = new System.Drawing.Point(311, 25);
			this.PaperOrientationLabel.Name = "PaperOrientationLabel";
			this.PaperOrientationLabel.Size = new System.Drawing.Size(90, 12);
			this.PaperOrientationLabel.TabIndex = 0;
			this.PaperOrientationLabel.Text = "PaperOrientation";
			// 
			// PaperSizeLabel
			// 
			this.PaperSizeLabel.AutoSize = true;
			this.PaperSizeLabel.Location = new System.Drawing.Point(311, 147);
			this.PaperSizeLabel.Name = "PaperSizeLabel";
			this.PaperSizeLabel.Size = new System.Drawing.Size(55, 12);
			this.PaperSizeLabel.TabIndex = 5;
			this.PaperSizeLabel.Text = "PaperSize";
			// 
			// RollPaperWidthLabel
			// 
			this.RollPaperWidthLabel.AutoSize = true;
			this.RollPaperWidthLabel.Location = new System.Drawing.Point(321, 180);
			this.RollPaperWidthLabel.Name = "RollPaperWidthLabel";
			this.RollPaperWidthLabel.Size = new System.Drawing.Size(82, 12);
			this.RollPaperWidthLabel.TabIndex = 6;
			this.RollPaperWidthLabel.Text = "RollPaperWidth";
			// 
			// LengthLabel
			// 
			this.LengthLabel.AutoSize = true;
			this.LengthLabel.Location = new System.Drawing.Point(321, 217);
			this.LengthLabel.Name = "LengthLabel";
			this.LengthLabel.Size = new System.Drawing.Size(39, 12);
			this.LengthLabel.TabIndex = 8;
			this.LengthLabel.Text = "Length";
			// 
			// TrackBarDownButton
			// 
			this.TrackBarDownButton.Location = new System.Drawing.Point(307, 250);
			this.TrackBarDownButton.Name = "TrackBarDownButton";
			this.TrackBarDownButton.Size = new System.Drawing.Size(21, 23);
			this.TrackBarDownButton.TabIndex = 12;
			this.TrackBarDownButton.Text = "-";
			this.TrackBarDownButton.UseVisualStyleBackColor = true;
			this.TrackBarDownButton.Click += new System.EventHandler(this.TrackBarDownButton_Click);
			// 
			// TrackBarUpButton
			// 
			this.TrackBarUpButton.Location = new System.Drawing.Point(658, 250);
			this.TrackBarUpButton.Name = "TrackBarUpButton";
			this.TrackBarUpButton.Size = new System.Drawing.Size(21, 23);
			this.TrackBarUpButton.TabIndex = 14;
			this.TrackBarUpButton.Text = "+";
			this.TrackBarUpButton.UseVisualStyleBackColor = true;
			this.TrackBarUpButton.Click += new System.EventHandler(this.TrackBarUpButton_Click);
			// 
			// PaperLengthUnitLabel
			// 
			this.PaperLengthUnitLabel.AutoSize = true;
			this.PaperLengthUnitLabel.Location = new System.Drawing.Point(476, 217);
			this.PaperLengthUnitLabel.Name = "PaperLengthUnitLabel";
			this.PaperLengthUnitLabel.Size = new System.Drawing.Size(26, 12);
			this.PaperLengthUnitLabel.TabIndex = 10;
			this.PaperLengthUnitLabel.Text = "inch";
			// 
			// PaperLengthLimitLabel
			// 
			this.PaperLengthLimitLabel.AutoSize = true;
			this.PaperLengthLimitLabel.Location = new System.Drawing.Point(534, 217);
			this.PaperLengthLimitLabel.Name = "PaperLengthLimitLabel";
			this.PaperLengthLimitLabel.Size = new System.Drawing.Size(135, 12);
			this.PaperLengthLimitLabel.TabIndex = 11;
			this.PaperLengthLimitLabel.Text = "( 00.0mm - 111111.0mm )";
			// 
			// PaperLengthUpDown
			// 
			this.PaperLengthUpDown.DecimalPlaces = 1;
			this.PaperLengthUpDown.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.PaperLengthUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.PaperLengthUpDown.Location = new System.Drawing.Point(395, 215);
			this.PaperLengthUpDown.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
			this.PaperLengthUpDown.Name = "PaperLengthUpDown";
			this.PaperLengthUpDown.Size = new System.Drawing.Size(75, 19);
			this.PaperLengthUpDown.TabIndex = 9;
			this.PaperLengthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PaperLengthUpDown.ValueChanged += new System.EventHandler(this.PaperLengthUpDown_ValueChanged);
			this.PaperLengthUpDown.Leave += new System.EventHandler(this.PaperLengthUpDown_Leave);
			this.PaperLengthUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PaperLengthUpDown_KeyPress);
			// 
			// VerticalDiscriptionLabel
			// 
			this.VerticalDiscriptionLabel.AutoSize = true;
			this.VerticalDiscriptionLabel.Location = new System.Drawing.Point(460, 95);
			this.VerticalDiscriptionLabel.Name = "VerticalDiscriptionLabel";
			this.VerticalDiscriptionLabel.Size = new System.Drawing.Size(78, 12);
			this.VerticalDiscriptionLabel.TabIndex = 4;
			this.VerticalDiscriptionLabel.Text = "Create curtain";
			// 
			// HorizonDiscriptionLabel
			// 
			this.HorizonDiscriptionLabel.AutoSize = true;
			this.HorizonDiscriptionLabel.Location = new System.Drawing.Point(460, 60);
			this.HorizonDiscriptionLabel.Name = "HorizonDiscriptionLabel";
			this.HorizonDiscriptionLabel.Size = new System.Drawing.Size(77, 12);
			this.HorizonDiscriptionLabel.TabIndex = 2;
			this.HorizonDiscriptionLabel.Text = "Create banner";
			// 
			// HorizonImagePictureBox
			// 
			this.HorizonImagePictureBox.Location = new System.Drawing.Point(323, 52);
			this.HorizonImagePictureBox.Name = "HorizonImagePictureBox";
			this.HorizonImagePictureBox.Size = new System.Drawing.Size(48, 20);
			this.HorizonImagePictureBox.TabIndex = 20;
			this.HorizonImagePictureBox.TabStop = false;
			// 
			// VerticalIamgePictureBox
			// 
			this.VerticalIamgePictureBox.Location = new System.Drawing.Point(334, 78);
			this.VerticalIamgePictureBox.Name = "VerticalIamgePictureBox";
			this.VerticalIamgePictureBox.Size = new System.Drawing.Size(21, 44);
			this.VerticalIamgePictureBox.TabIndex = 21;
			this.VerticalIamgePictureBox.TabStop = false;
			// 
			// CreateNewPaperDlg
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(701, 338);
			this.Controls.Add(this.VerticalIamgePictureBox);
			this.Controls.Add(this.HorizonImagePictureBox);
			this.Controls.Add(this.HorizonDiscriptionLabel);
			this.Controls.Add(this.VerticalDiscriptionLabel);
			this.Controls.Add(this.PaperLengthUpDown);
			this.Controls.Add(this.PaperLengthLimitLabel);
			this.Controls.Add(this.PaperLengthUnitLabel);
			this.Controls.Add(this.TrackBarUpButton);
			this.Controls.Add(this.TrackBarDownButton);
			this.Controls.Add(this.LengthLabel);
			this.Controls.Add(this.RollPaperWidthLabel);
			this.Controls.Add(this.PaperSizeLabel);
			this.Controls.Add(this.PaperOrientationLabel);
			this.Controls.Add(this.PreviewPictureBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.PaperLengthTarckBar);
			this.Controls.Add(this.PaperWidthSelectComboBox);
			this.Controls.Add(this.HorizonRadioButton);
			this.Controls.Add(this.VerticalRadioButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewPaperDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CreateNewPaperDlg";
			this.Load += new System.EventHandler(this.CreateNewPaperDlg_Load);
			((System.ComponentModel.ISupportInitialize)(this.PaperLengthTarckBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PaperLengthUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HorizonImagePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VerticalIamgePictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

        private System.Windows.Forms.RadioButton VerticalRadioButton;
        private System.Windows.Forms.RadioButton HorizonRadioButton;
        private System.Windows.Forms.ComboBox PaperWidthSelectComboBox;
        private System.Windows.Forms.TrackBar PaperLengthTarckBar;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.PictureBox PreviewPictureBox;
        private System.Windows.Forms.Label PaperOrientationLabel;
        private System.Windows.Forms.Label PaperSizeLabel;
        private System.Windows.Forms.Label RollPaperWidthLabel;
        private System.Windows.Forms.Label LengthLabel;
        private System.Windows.Forms.Button TrackBarDownButton;
        private System.Windows.Forms.Button TrackBarUpButton;
        private System.Windows.Forms.Label PaperLengthUnitLabel;
        private System.Windows.Forms.Label PaperLengthLimitLabel;
        private System.Windows.Forms.NumericUpDown PaperLengthUpDown;
        private System.Windows.Forms.Label VerticalDiscriptionLabel;
        private System.Windows.Forms.Label HorizonDiscriptionLabel;
        private System.Windows.Forms.PictureBox HorizonImagePictureBox;
        private System.Windows.Forms.PictureBox VerticalIamgePictureBox;
    }
}
