namespace SolneTro
{
    partial class FitToRollSizeDlg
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
            this.VerticalRadioButton = new System.Windows.Forms.RadioButton();
            this.HorizonRadioButton = new System.Windows.Forms.RadioButton();
            this.VerticalPictureBox = new System.Windows.Forms.PictureBox();
            this.HorizonPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizonPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // VerticalRadioButton
            // 
            this.VerticalRadioButton.AutoSize = true;
            this.VerticalRadioButton.Location = new System.Drawing.Point(100, 30);
            this.VerticalRadioButton.Name = "VerticalRadioButton";
            this.VerticalRadioButton.Size = new System.Drawing.Size(63, 16);
            this.VerticalRadioButton.TabIndex = 0;
            this.VerticalRadioButton.TabStop = true;
            this.VerticalRadioButton.Text = "Vertical";
            this.VerticalRadioButton.UseVisualStyleBackColor = true;
            this.VerticalRadioButton.CheckedChanged += new System.EventHandler(this.VerticalRadioButton_CheckedChanged);
            // 
            // HorizonRadioButton
            // 
            this.HorizonRadioButton.AutoSize = true;
            this.HorizonRadioButton.Location = new System.Drawing.Point(268, 30);
            this.HorizonRadioButton.Name = "HorizonRadioButton";
            this.HorizonRadioButton.Size = new System.Drawing.Size(61, 16);
            this.HorizonRadioButton.TabIndex = 1;
            this.HorizonRadioButton.TabStop = true;
            this.HorizonRadioButton.Text = "Horizon";
            this.HorizonRadioButton.UseVisualStyleBackColor = true;
            this.HorizonRadioButton.CheckedChanged += new System.EventHandler(this.VerticalRadioButton_CheckedChanged);
            // 
            // VerticalPictureBox
            // 
            this.VerticalPictureBox.Location = new System.Drawing.Point(183, 21);
            this.VerticalPictureBox.Name = "VerticalPictureBox";
            this.VerticalPictureBox.Size = new System.Drawing.Size(39, 37);
            this.VerticalPictureBox.TabIndex = 2;
            this.VerticalPictureBox.TabStop = false;
            // 
            // HorizonPictureBox
            // 
            this.HorizonPictureBox.Location = new System.Drawing.Point(349, 21);
            this.HorizonPictureBox.Name = "HorizonPictureBox";
            this.HorizonPictureBox.Size = new System.Drawing.Size(39, 37);
            this.HorizonPictureBox.TabIndex = 3;
            this.HorizonPictureBox.TabStop = false;
            // 
            // FitToRollSizeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 89);
            this.Controls.Add(this.HorizonPictureBox);
            this.Controls.Add(this.VerticalPictureBox);
            this.Controls.Add(this.HorizonRadioButton);
            this.Controls.Add(this.VerticalRadioButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FitToRollSizeDlg";
            this.ShowInTaskbar = false;
            this.Text = "FitToRollSizeDlg";
            this.Load += new System.EventHandler(this.FitToRollSizeDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VerticalPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizonPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton VerticalRadioButton;
        private System.Windows.Forms.RadioButton HorizonRadioButton;
        private System.Windows.Forms.PictureBox VerticalPictureBox;
        private System.Windows.Forms.PictureBox HorizonPictureBox;
    }
}
