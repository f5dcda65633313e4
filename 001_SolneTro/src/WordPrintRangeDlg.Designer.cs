namespace SolneTro
{
    partial class WordPrintRangeDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.AllPageRadioButton = new System.Windows.Forms.RadioButton();
            this.CurrentPageRadioButton = new System.Windows.Forms.RadioButton();
            this.SelectPageRadioButton = new System.Windows.Forms.RadioButton();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.SelectPageTextBox = new CustomTextBoxRange();
            this.SuspendLayout();
            // 
            // AllPageRadioButton
            // 
            this.AllPageRadioButton.AutoSize = true;
            this.AllPageRadioButton.Location = new System.Drawing.Point(25, 17);
            this.AllPageRadioButton.Name = "AllPageRadioButton";
            this.AllPageRadioButton.Size = new System.Drawing.Size(37, 16);
            this.AllPageRadioButton.TabIndex = 0;
            this.AllPageRadioButton.TabStop = true;
            this.AllPageRadioButton.Text = "All";
            this.AllPageRadioButton.UseVisualStyleBackColor = true;
            // 
            // CurrentPageRadioButton
            // 
            this.CurrentPageRadioButton.AutoSize = true;
            this.CurrentPageRadioButton.Location = new System.Drawing.Point(25, 45);
            this.CurrentPageRadioButton.Name = "CurrentPageRadioButton";
            this.CurrentPageRadioButton.Size = new System.Drawing.Size(86, 16);
            this.CurrentPageRadioButton.TabIndex = 1;
            this.CurrentPageRadioButton.TabStop = true;
            this.CurrentPageRadioButton.Text = "CurrentPage";
            this.CurrentPageRadioButton.UseVisualStyleBackColor = true;
            // 
            // SelectPageRadioButton
            // 
            this.SelectPageRadioButton.AutoSize = true;
            this.SelectPageRadioButton.Location = new System.Drawing.Point(25, 73);
            this.SelectPageRadioButton.Name = "SelectPageRadioButton";
            this.SelectPageRadioButton.Size = new System.Drawing.Size(80, 16);
            this.SelectPageRadioButton.TabIndex = 2;
            this.SelectPageRadioButton.TabStop = true;
            this.SelectPageRadioButton.Text = "SelectPage";
            this.SelectPageRadioButton.UseVisualStyleBackColor = true;
            this.SelectPageRadioButton.CheckedChanged += new System.EventHandler(this.SelectPageRadioButton_CheckedChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(207, 103);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "Cancel";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(83, 103);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // SelectPageTextBox
            // 
            this.SelectPageTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SelectPageTextBox.Location = new System.Drawing.Point(155, 72);
            this.SelectPageTextBox.Name = "SelectPageTextBox";
            this.SelectPageTextBox.Size = new System.Drawing.Size(197, 19);
            this.SelectPageTextBox.TabIndex = 3;
            // 
            // WordPrintRangeDlg
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(364, 138);
            this.Controls.Add(this.SelectPageTextBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectPageRadioButton);
            this.Controls.Add(this.CurrentPageRadioButton);
            this.Controls.Add(this.AllPageRadioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordPrintRangeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WordPrintRangeDlg";
            this.Load += new System.EventHandler(this.WordPrintRangeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton AllPageRadioButton;
        private System.Windows.Forms.RadioButton CurrentPageRadioButton;
        private System.Windows.Forms.RadioButton SelectPageRadioButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button OKButton;
        private CustomTextBoxRange SelectPageTextBox;
    }
}
