namespace SolneTro {
    partial class PptPrintRangeDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.AllSlideRadioButton = new System.Windows.Forms.RadioButton();
            this.CurrentSlideRadioButton = new System.Windows.Forms.RadioButton();
            this.SelectSlideRadioButton = new System.Windows.Forms.RadioButton();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.SelectSlideTextBox = new CustomTextBoxRange();
            this.SuspendLayout();
            // 
            // AllSlideRadioButton
            // 
            this.AllSlideRadioButton.AutoSize = true;
            this.AllSlideRadioButton.Location = new System.Drawing.Point(25, 17);
            this.AllSlideRadioButton.Name = "AllSlideRadioButton";
            this.AllSlideRadioButton.Size = new System.Drawing.Size(37, 16);
            this.AllSlideRadioButton.TabIndex = 0;
            this.AllSlideRadioButton.TabStop = true;
            this.AllSlideRadioButton.Text = "All";
            this.AllSlideRadioButton.UseVisualStyleBackColor = true;
            // 
            // CurrentSlideRadioButton
            // 
            this.CurrentSlideRadioButton.AutoSize = true;
            this.CurrentSlideRadioButton.Location = new System.Drawing.Point(25, 45);
            this.CurrentSlideRadioButton.Name = "CurrentSlideRadioButton";
            this.CurrentSlideRadioButton.Size = new System.Drawing.Size(86, 16);
            this.CurrentSlideRadioButton.TabIndex = 1;
            this.CurrentSlideRadioButton.TabStop = true;
            this.CurrentSlideRadioButton.Text = "CurrentSlide";
            this.CurrentSlideRadioButton.UseVisualStyleBackColor = true;
            // 
            // SelectSlideRadioButton
            // 
            this.SelectSlideRadioButton.AutoSize = true;
            this.SelectSlideRadioButton.Location = new System.Drawing.Point(25, 73);
            this.SelectSlideRadioButton.Name = "SelectSlideRadioButton";
            this.SelectSlideRadioButton.Size = new System.Drawing.Size(80, 16);
            this.SelectSlideRadioButton.TabIndex = 2;
            this.SelectSlideRadioButton.TabStop = true;
            this.SelectSlideRadioButton.Text = "SelectSlide";
            this.SelectSlideRadioButton.UseVisualStyleBackColor = true;
            this.SelectSlideRadioButton.CheckedChanged += new System.EventHandler(this.SelectSlideRadioButton_CheckedChanged);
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
            // SelectSlideTextBox
            // 
            this.SelectSlideTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SelectSlideTextBox.Location = new System.Drawing.Point(155, 72);
            this.SelectSlideTextBox.Name = "SelectSlideTextBox";
            this.SelectSlideTextBox.Size = new System.Drawing.Size(197, 19);
            this.SelectSlideTextBox.TabIndex = 3;
            // 
            // PptPrintRangeDlg
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(364, 138);
            this.Controls.Add(this.SelectSlideTextBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectSlideRadioButton);
            this.Controls.Add(this.CurrentSlideRadioButton);
            this.Controls.Add(this.AllSlideRadioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PptPrintRangeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PptPrintRangeDlg";
            this.Load += new System.EventHandler(this.PptPrintRangeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton AllSlideRadioButton;
        private System.Windows.Forms.RadioButton CurrentSlideRadioButton;
        private System.Windows.Forms.RadioButton SelectSlideRadioButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button OKButton;
        private CustomTextBoxRange SelectSlideTextBox;
    }
}
