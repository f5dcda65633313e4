/*
 * Filters key presses in a text box. Once the text reaches 30 characters, only Backspace gets
 * through. Otherwise digits and Backspace pass, while '-', ',' and '0' are refused at the start of
 * the text or right after a '-' or ','. A '-' or ',' is also refused right before an existing '-'
 * or ','.
 */
using System.Windows.Forms;

namespace SolneTro
{
	/// <summary>
	/// 数値のみ入力可能なテキストボックス
	/// </summary>
	class CustomTextBoxRange : System.Windows.Forms.TextBox
	{
		#region OnKeyPress（キー入力時）
		/// <summary>
		/// キー入力時の処理
		/// </summary>
		/// <param name="e">KeyPressEventArgs</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// 文字数制限
			if ((this.Text.Length >= 30) && (e.KeyChar != (char)Keys.Back))
			{
				e.Handled = true;
			}
			else
			{
				int nSelPosition = 0;
				try
				{
					// If reading the caret position throws, the position stays 0, so '-', ',' and
					// '0' are then refused as if typed at the start.
					nSelPosition = this.SelectionStart;
				}
				catch
				{}

				if (e.KeyChar == '-' || e.KeyChar == ',' || e.KeyChar == '0')
				{
					if (nSelPosition == 0)
					{
						e.Handled = true;
					}
					else if ((this.Text[nSelPosition - 1] == '-') || (this.Text[nSelPosition - 1] == ','))
					{
						e.Handled = true;
					}
					else if (((this.Text.Length) > nSelPosition) && (e.KeyChar != '0') &&
						((this.Text[nSelPosition] == '-') || (this.Text[nSelPosition] == ',')))
					{
						e.Handled = true;
					}
				}
				else if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)Keys.Back))
				{
					e.Handled = true;
				}
			}
			// The base call raises KeyPress even for refused keys, so other handlers still see the
			// event with Handled already set.
			base.OnKeyPress(e);
		}
		#endregion
	}
}
