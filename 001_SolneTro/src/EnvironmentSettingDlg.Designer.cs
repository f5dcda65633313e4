namespace SolneTro
{
    partial class EnvironmentSettingDlg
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
            this.CloseButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.UnitGroupBox = new System.Windows.Forms.GroupBox();
            this.InchRadioButton = new System.Windows.Forms.RadioButton();
            this.MMRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoRotateGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoRotateOffRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoRotateOnRadioButton = new System.Windows.Forms.RadioButton();
            this.UnitGroupBox.SuspendLayout();
            this.AutoRotateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(222, 97);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(74, 97);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // UnitGroupBox
            // 
            this.UnitGroupBox.Controls.Add(this.InchRadioButton);
            this.UnitGroupBox.Controls.Add(this.MMRadioButton);
            this.UnitGroupBox.Location = new System.Drawing.Point(12, 12);
            this.UnitGroupBox.Name = "UnitGroupBox";
            this.UnitGroupBox.Size = new System.Drawing.Size(170, 70);
            this.UnitGroupBox.TabIndex = 2;
            this.UnitGroupBox.TabStop = false;
            this.UnitGroupBox.Text = "Unit";
            // 
            // InchRadioButton
            // 
            this.InchRadioButton.AutoSize = true;
            this.InchRadioButton.Location = new System.Drawing.Point(14, 40);
            this.InchRadioButton.Name = "InchRadioButton";
            this.InchRadioButton.Size = new System.Drawing.Size(44, 16);
            this.InchRadioButton.TabIndex = 1;
            this.InchRadioButton.TabStop = true;
            this.InchRadioButton.Text = "inch";
            this.InchRadioButton.UseVisualStyleBackColor = true;
            // 
            // MMRadioButton
            // 
            this.MMRadioButton.AutoSize = true;
            this.MMRadioButton.Location = new System.Drawing.Point(14, 18);
            this.MMRadioButton.Name = "MMRadioButton";
            this.MMRadioButton.Size = new System.Drawing.Size(41, 16);
            this.MMRadioButton.TabIndex = 0;
            this.MMRadioButton.TabStop = true;
            this.MMRadioButton.Text = "mm";
            this.MMRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoRotateGroupBox
            // 
            this.AutoRotateGroupBox.Controls.Add(this.AutoRotateOffRadioButton);
            this.AutoRotateGroupBox.Controls.Add(this.AutoRotateOnRadioButton);
            this.AutoRotateGroupBox.Location = new System.Drawing.Point(188, 12);
            this.AutoRotateGroupBox.Name = "AutoRotateGroupBox";
            this.AutoRotateGroupBox.Size = new System.Drawing.Size(170, 70);
            this.AutoRotateGroupBox.TabIndex = 3;
            this.AutoRotateGroupBox.TabStop = false;
            this.AutoRotateGroupBox.Text = "AutoRotate";
            // 
            // AutoRotateOffRadioButton
            // 
            this.AutoRotateOffRadioButton.AutoSize = true;
            this.AutoRotateOffRadioButton.Location = new System.Drawing.Point(14, 40);
            this.AutoRotateOffRadioButton.Name = "AutoRotateOffRadioButton";
            this.AutoRotateOffRadioButton.Size = new System.Drawing.Size(45, 16);
            this.AutoRotateOffRadioButton.TabIndex = 1;
            this.AutoRotateOffRadioButton.TabStop = true;
            this.AutoRotateOffRadioButton.Text = "OFF";
            this.AutoRotateOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoRotateOnRadioButton
            // 
            this.AutoRotateOnRadioButton.AutoSize = true;
            this.AutoRotateOnRadioButton.Location = new System.Drawing.Point(14, 18);
            this.AutoRotateOnRadioButton.Name = "AutoRotateOnRadioButton";
            this.AutoRotateOnRadioButton.Size = new System.Drawing.Size(39, 16);
            this.AutoRotateOnRadioButton.TabIndex = 0;
            this.AutoRotateOnRadioButton.TabStop = true;
            this.AutoRotateOnRadioButton.Text = "ON";
            this.AutoRotateOnRadioButton.UseVisualStyleBackColor = true;
            // 
            // EnvironmentSettingDlg
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(370, 137);
            this.Controls.Add(this.AutoRotateGroupBox);
            this.Controls.Add(this.UnitGroupBox);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnvironmentSettingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EnvironmentSettingDlg";
            this.Load += new System.EventHandler(this.EnvironmentSettingDlg_Load);
            this.UnitGroupBox.ResumeLayout(false);
            this.UnitGroupBox.PerformLayout();
            this.AutoRotateGroupBox.ResumeLayout(false);
            this.AutoRotateGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.GroupBox UnitGroupBox;
        private System.Windows.Forms.RadioButton InchRadioButton;
        private System.Windows.Forms.RadioButton MMRadioButton;
        private System.Windows.Forms.GroupBox AutoRotateGroupBox;
        private System.Windows.Forms.RadioButton AutoRotateOffRadioButton;
        private System.Windows.Forms.RadioButton AutoRotateOnRadioButton;
    }
}
