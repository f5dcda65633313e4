/*
 * Modal dialog asking whether to print only the selected sheet or the whole workbook. The
 * constructor stores the starting choice; on Load the captions are replaced with resource strings
 * and that choice checks one radio button. OK and Cancel only set DialogResult, so the caller
 * should check it before reading PrintRangeType, which reflects the buttons, not the stored field.
 */
using System;
using System.Windows.Forms;
using static SolneTro.ExcelManager;

namespace SolneTro
{
	internal class ExcelPrintRangeDlg : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton SelectSheetRadioButton;
		private System.Windows.Forms.RadioButton AllBookRadioButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Button OKButton;
		private ExcelPrintRangeType m_PrintRangeType;

		public ExcelPrintRangeDlg(Object printRangeType)
		{
			InitializeComponent();
			// The argument must box an ExcelPrintRangeType or an int; any other type throws
			// InvalidCastException here.
			m_PrintRangeType = (ExcelPrintRangeType)printRangeType;
		}

		private void InitializeComponent()
		{
			this.SelectSheetRadioButton = new System.Windows.Forms.RadioButton();
			this.AllBookRadioButton = new System.Windows.Forms.RadioButton();
			this.CloseButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			
			this.SelectSheetRadioButton.AutoSize = true;
			this.SelectSheetRadioButton.Location = new System.Drawing.Point(25, 17);
			this.SelectSheetRadioButton.Name = "SelectSheetRadioButton";
			this.SelectSheetRadioButton.Size = new System.Drawing.Size(99, 16);
			this.SelectSheetRadioButton.TabIndex = 0;
			this.SelectSheetRadioButton.TabStop = true;
			this.SelectSheetRadioButton.Text = "Selected sheet";
			this.SelectSheetRadioButton.UseVisualStyleBackColor = true;
			
			this.AllBookRadioButton.AutoSize = true;
			this.AllBookRadioButton.Location = new System.Drawing.Point(25, 45);
			this.AllBookRadioButton.Name = "AllBookRadioButton";
			this.AllBookRadioButton.Size = new System.Drawing.Size(65, 16);
			this.AllBookRadioButton.TabIndex = 1;
			this.AllBookRadioButton.TabStop = true;
			this.AllBookRadioButton.Text = "All book";
			this.AllBookRadioButton.UseVisualStyleBackColor = true;
			
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(207, 103);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "Cancel";
			this.CloseButton.UseVisualStyleBackColor = true;
			
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(83, 103);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(364, 138);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.AllBookRadioButton);
			this.Controls.Add(this.SelectSheetRadioButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExcelPrintRangeDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExcelPrintRangeDlg";
			this.Load += new System.EventHandler(this.ExcelPrintRangeDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(Boolean disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		#region Events
		/// <summary>
		/// Runs after the constructor, so m_PrintRangeType is already set; the resource captions
		/// overwrite the placeholder English texts from InitializeComponent.
		/// </summary>
		private void ExcelPrintRangeDlg_Load(object sender, EventArgs e)
		{
			InitLabel();
			InitPrintRangeTypeRadioButton();
		}
		#endregion

		#region UserFunctions
		private void InitLabel()
		{
			Text                      = Properties.Resources.IDS_CAPTION_PRINT_RANGE_CHANGE;
			SelectSheetRadioButton.Text = Properties.Resources.IDS_CAPTION_SELECTED_SHEET_RADIO;
			AllBookRadioButton.Text   = Properties.Resources.IDS_CAPTION_ALL_BOOK_RADIO;
			OKButton.Text             = Properties.Resources.IDS_CAPTION_OK;
			CloseButton.Text          = Properties.Resources.IDS_CAPTION_CANCEL;
		}

		private void InitPrintRangeTypeRadioButton()
		{
			// Any value other than AllBook, including undefined numbers, starts with the
			// selected-sheet button checked.
			if(m_PrintRangeType == ExcelPrintRangeType.AllBook)
			{
				AllBookRadioButton.Checked = true;
			}
			else
			{
				SelectSheetRadioButton.Checked = true;
			}
		}

		public ExcelPrintRangeType PrintRangeType
		{
			get 
			{
				// Before Load neither button is checked, so this returns AllBook.
				ExcelPrintRangeType current;

				if(SelectSheetRadioButton.Checked)
				{
					current = ExcelPrintRangeType.SelectedSeet;
				}
				else
				{
					current = ExcelPrintRangeType.AllBook;
				}

				return current;
			}
		}
		#endregion
	}
}
