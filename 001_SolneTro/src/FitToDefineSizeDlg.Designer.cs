namespace SolneTro
{
    partial class FitToDefineSizeDlg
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
            this.DefineSizeSelectComboBox = new System.Windows.Forms.ComboBox();
            this.PaperSizeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DefineSizeSelectComboBox
            // 
            this.DefineSizeSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefineSizeSelectComboBox.FormattingEnabled = true;
            this.DefineSizeSelectComboBox.Location = new System.Drawing.Point(117, 7);
            this.DefineSizeSelectComboBox.MaxDropDownItems = 20;
            this.DefineSizeSelectComboBox.Name = "DefineSizeSelectComboBox";
            this.DefineSizeSelectComboBox.Size = new System.Drawing.Size(175, 20);
            this.DefineSizeSelectComboBox.TabIndex = 1;
            this.DefineSizeSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.DefineSizeSelectComboBox_SelectedIndexChanged);
            // 
            // PaperSizeLabel
            // 
            this.PaperSizeLabel.AutoSize = true;
            this.PaperSizeLabel.Location = new System.Drawing.Point(12, 10);
            this.PaperSizeLabel.Name = "PaperSizeLabel";
            this.PaperSizeLabel.Size = new System.Drawing.Size(55, 12);
            this.PaperSizeLabel.TabIndex = 0;
            this.PaperSizeLabel.Text = "PaperSize";
            // 
            // FitToDefineSizeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 89);
            this.Controls.Add(this.PaperSizeLabel);
            this.Controls.Add(this.DefineSizeSelectComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FitToDefineSizeDlg";
            this.ShowInTaskbar = false;
            this.Text = "FitToDefineSizeDlg";
            this.Load += new System.EventHandler(this.FitToDefineSizeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox DefineSizeSelectComboBox;
        private System.Windows.Forms.Label PaperSizeLabel;
    }
}
