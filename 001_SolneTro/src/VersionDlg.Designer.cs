namespace SolneTro
{
    partial class VersionDlg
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
            this.OKButton = new System.Windows.Forms.Button();
            this.Product_Label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ApplicationPictureBox = new System.Windows.Forms.PictureBox();
            this.Copyright_label = new System.Windows.Forms.Label();
            this.Version_Label = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(371, 120);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // Product_Label
            // 
            this.Product_Label.Location = new System.Drawing.Point(105, 19);
            this.Product_Label.Name = "Product_Label";
            this.Product_Label.Size = new System.Drawing.Size(323, 19);
            this.Product_Label.TabIndex = 1;
            this.Product_Label.Text = "Product Name...";
            this.Product_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ApplicationPictureBox);
            this.groupBox1.Controls.Add(this.Copyright_label);
            this.groupBox1.Controls.Add(this.Version_Label);
            this.groupBox1.Controls.Add(this.Product_Label);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 102);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // ApplicationPictureBox
            // 
            this.ApplicationPictureBox.Location = new System.Drawing.Point(35, 19);
            this.ApplicationPictureBox.Name = "ApplicationPictureBox";
            this.ApplicationPictureBox.Size = new System.Drawing.Size(32, 32);
            this.ApplicationPictureBox.TabIndex = 4;
            this.ApplicationPictureBox.TabStop = false;
            // 
            // Copyright_label
            // 
            this.Copyright_label.Location = new System.Drawing.Point(6, 72);
            this.Copyright_label.Name = "Copyright_label";
            this.Copyright_label.Size = new System.Drawing.Size(422, 23);
            this.Copyright_label.TabIndex = 3;
            this.Copyright_label.Text = "Copyright (C) Northwind Devices 2011-2026, All rights reserved.";
            this.Copyright_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Version_Label
            // 
            this.Version_Label.Location = new System.Drawing.Point(107, 43);
            this.Version_Label.Name = "Version_Label";
            this.Version_Label.Size = new System.Drawing.Size(321, 19);
            this.Version_Label.TabIndex = 2;
            this.Version_Label.Text = "Version 1.16.1.0";
            this.Version_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VersionDlg
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(476, 193);
            this.ControlBox = false;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VersionInformation";
            this.Load += new System.EventHandler(this.VersionDlg_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label Product_Label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Version_Label;
        private System.Windows.Forms.Label Copyright_label;
        private System.Windows.Forms.PictureBox ApplicationPictureBox;
    }
}
