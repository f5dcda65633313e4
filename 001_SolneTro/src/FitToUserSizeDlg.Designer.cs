namespace SolneTro {
    partial class FitToUserSizeDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.ShortRangeLabel = new System.Windows.Forms.Label();
            this.LongRangeLabel = new System.Windows.Forms.Label();
            this.ShortSideLimitLabel = new System.Windows.Forms.Label();
            this.LongSideLimitLabel = new System.Windows.Forms.Label();
            this.ShortSideUnitLabel = new System.Windows.Forms.Label();
            this.LongSideUnitLabel = new System.Windows.Forms.Label();
            this.UserSizeMessageLabel = new System.Windows.Forms.TextBox();
            this.LongSideTextBox = new CustomTextBoxSize();
            this.ShortSideTextBox = new CustomTextBoxSize();
            this.SuspendLayout();
            // 
            // ShortRangeLabel
            // 
            this.ShortRangeLabel.AutoSize = true;
            this.ShortRangeLabel.Location = new System.Drawing.Point(12, 9);
            this.ShortRangeLabel.Name = "ShortRangeLabel";
            this.ShortRangeLabel.Size = new System.Drawing.Size(29, 12);
            this.ShortRangeLabel.TabIndex = 0;
            this.ShortRangeLabel.Text = "短辺";
            // 
            // LongRangeLabel
            // 
            this.LongRangeLabel.AutoSize = true;
            this.LongRangeLabel.Location = new System.Drawing.Point(12, 34);
            this.LongRangeLabel.Name = "LongRangeLabel";
            this.LongRangeLabel.Size = new System.Drawing.Size(29, 12);
            this.LongRangeLabel.TabIndex = 4;
            this.LongRangeLabel.Text = "長辺";
            // 
            // ShortSideLimitLabel
            // 
            this.ShortSideLimitLabel.AutoSize = true;
            this.ShortSideLimitLabel.Location = new System.Drawing.Point(248, 9);
            this.ShortSideLimitLabel.Name = "ShortSideLimitLabel";
            this.ShortSideLimitLabel.Size = new System.Drawing.Size(55, 12);
            this.ShortSideLimitLabel.TabIndex = 3;
            this.ShortSideLimitLabel.Text = "(xxx-xxx)";
            // 
            // LongSideLimitLabel
            // 
            this.LongSideLimitLabel.AutoSize = true;
            this.LongSideLimitLabel.Location = new System.Drawing.Point(248, 34);
            this.LongSideLimitLabel.Name = "LongSideLimitLabel";
            this.LongSideLimitLabel.Size = new System.Drawing.Size(55, 12);
            this.LongSideLimitLabel.TabIndex = 7;
            this.LongSideLimitLabel.Text = "(xxx-xxx)";
            // 
            // ShortSideUnitLabel
            // 
            this.ShortSideUnitLabel.AutoSize = true;
            this.ShortSideUnitLabel.Location = new System.Drawing.Point(204, 9);
            this.ShortSideUnitLabel.Name = "ShortSideUnitLabel";
            this.ShortSideUnitLabel.Size = new System.Drawing.Size(23, 12);
            this.ShortSideUnitLabel.TabIndex = 2;
            this.ShortSideUnitLabel.Text = "mm";
            // 
            // LongSideUnitLabel
            // 
            this.LongSideUnitLabel.AutoSize = true;
            this.LongSideUnitLabel.Location = new System.Drawing.Point(204, 34);
            this.LongSideUnitLabel.Name = "LongSideUnitLabel";
            this.LongSideUnitLabel.Size = new System.Drawing.Size(23, 12);
            this.LongSideUnitLabel.TabIndex = 6;
            this.LongSideUnitLabel.Text = "mm";
            // 
            // UserSizeMessageLabel
            // 
            this.UserSizeMessageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UserSizeMessageLabel.Location = new System.Drawing.Point(12, 56);
            this.UserSizeMessageLabel.Multiline = true;
            this.UserSizeMessageLabel.Name = "UserSizeMessageLabel";
            this.UserSizeMessageLabel.ReadOnly = true;
            this.UserSizeMessageLabel.Size = new System.Drawing.Size(425, 27);
            this.UserSizeMessageLabel.TabIndex = 9;
            this.UserSizeMessageLabel.Text = "Wanneer één zijde is opgegeven, worden de andere zijden automatisch ingesteld op basis van de hoogte-breedteverhouding van uw paginaformaat.";
            // 
            // LongSideTextBox
            // 
            this.LongSideTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LongSideTextBox.Location = new System.Drawing.Point(117, 31);
            this.LongSideTextBox.Name = "LongSideTextBox";
            this.LongSideTextBox.Size = new System.Drawing.Size(81, 19);
            this.LongSideTextBox.TabIndex = 5;
            this.LongSideTextBox.Leave += new System.EventHandler(this.LongSideTextBox_Leave);
            this.LongSideTextBox.Enter += new System.EventHandler(this.LongSideTextBox_Enter);
            // 
            // ShortSideTextBox
            // 
            this.ShortSideTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ShortSideTextBox.Location = new System.Drawing.Point(117, 6);
            this.ShortSideTextBox.Name = "ShortSideTextBox";
            this.ShortSideTextBox.Size = new System.Drawing.Size(81, 19);
            this.ShortSideTextBox.TabIndex = 1;
            this.ShortSideTextBox.Leave += new System.EventHandler(this.ShortSideTextBox_Leave);
            this.ShortSideTextBox.Enter += new System.EventHandler(this.ShortSideTextBox_Enter);
            // 
            // FitToUserSizeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 89);
            this.Controls.Add(this.UserSizeMessageLabel);
            this.Controls.Add(this.LongSideTextBox);
            this.Controls.Add(this.ShortSideTextBox);
            this.Controls.Add(this.LongSideUnitLabel);
            this.Controls.Add(this.ShortSideUnitLabel);
            this.Controls.Add(this.LongSideLimitLabel);
            this.Controls.Add(this.ShortSideLimitLabel);
            this.Controls.Add(this.LongRangeLabel);
            this.Controls.Add(this.ShortRangeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FitToUserSizeDlg";
            this.ShowInTaskbar = false;
            this.Text = "FitToUserSizeDlg";
            this.Load += new System.EventHandler(this.FitToUserSizeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ShortRangeLabel;
        private System.Windows.Forms.Label LongRangeLabel;
        private System.Windows.Forms.Label ShortSideLimitLabel;
        private System.Windows.Forms.Label LongSideLimitLabel;
        private System.Windows.Forms.Label ShortSideUnitLabel;
        private System.Windows.Forms.Label LongSideUnitLabel;
        private CustomTextBoxSize ShortSideTextBox;
        private CustomTextBoxSize LongSideTextBox;
        private System.Windows.Forms.TextBox UserSizeMessageLabel;
    }
}
