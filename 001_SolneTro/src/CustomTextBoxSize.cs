using System;
using System.Windows.Forms;
using System.Threading;

namespace SolneTro
{
	/// <summary>
	/// TextBox컨트롤을 상속받아
	/// 숫자의 길이와 소수점의 위치를 컨트롤한다.
	/// (소수점 포함 최대 6자리, 소수점 전 자리는 5자리)
	/// </summary>
	/// <remarks>
	///		MLang으로 할 수 없는 OS에 대해서 정상적으로 입력될 수 있도록
	///		키값을 확인하여 처리하도록 구현.
	/// </remarks>
	internal class CustomTextBoxSize : TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Backspace always passes so that the user can delete characters the rules below would
			// reject.
			if(e.KeyChar == (char)Keys.Back)
			{
				base.OnKeyPress(e);
				return;
			}

			String      decimalStr = null;
			const char  defaultDecimalChar = '.';
			char        decimalChar = defaultDecimalChar;
			try
			{
				// No : I18N_TS_2014061201 문자열 검사
				decimalStr = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				// If the culture separator cannot be read, every key except Backspace is rejected.
				decimalChar = decimalStr[0];
			}
			catch
			{
				e.Handled = true;
				base.OnKeyPress(e);
				return;
			}

			if( e.KeyChar != decimalChar && 
				( e.KeyChar < '0' || e.KeyChar > '9' ) )
			{
				//소수점이거나 숫자가 아니면 입력못하게 막는댜.
				e.Handled = true;
				base.OnKeyPress(e);
				return;
			}

			String str = this.Text;

			//두번 입력하는 거 막기
			if(str.Contains(decimalStr) && e.KeyChar == decimalChar)
			{
				e.Handled = true;
				base.OnKeyPress(e);
				return;
			}


			//점의 위치를 알아온다.
			int decimalPoint = str.IndexOf(decimalStr);

			//입력가능하도록 설정
			if(decimalPoint == -1)
			{
				//아직 점이 없으면 뒤에 정의
				decimalPoint = str.Length;
			}

			// If SelectionStart cannot be read, the caret is assumed to be at the separator.
			int selStart = decimalPoint;
			try
			{
				selStart = this.SelectionStart;
			}
			catch
			{
			}

			//000이런 형태로 0을 입력하면 못들어옴
			//.으로 시작하는 거 못들어옴 : 사용자가 .12 입력하면 인식을 못함..
			if(e.KeyChar == '0')
			{
				// A zero at the first position is rejected, so the value never starts with zero.
				if(selStart == 0)
				{
					e.Handled = true;
					base.OnKeyPress(e);
					return;
				}
			}
			else if(e.KeyChar == decimalChar)
			{
				// The separator is accepted only at the last or second-to-last position, never
				// first.
				if(selStart == 0 || 
					(selStart != str.Length && selStart != str.Length - 1 ))
				{
					e.Handled = true;
					base.OnKeyPress(e);
					return;
				}
			}


			//소수점 자리가 1이상 있으면 맨 앞에서만 수정이 가능
			if( (str.Length - (decimalPoint + 1) >= 1) )
			{
				if(selStart == str.Length || selStart == str.Length - 1)
				{
					//.이 있는 상황에서 맨 뒤로 앞에는 오면 수정 불가 .이 앞에서 
					e.Handled = true;
					base.OnKeyPress(e);
					return;
				}
			}

			//점의 앞자리가 총 5자리 이상이면 
			if(decimalPoint > 5)
			{
				e.Handled = true;
				base.OnKeyPress(e);
				return;
			}
			else if(decimalPoint == 5)
			{
				bool canInput = false;

				if( e.KeyChar != decimalChar)
				{
					if( (str.Length == 6) )
					{
						if(selStart == str.Length)
						{
							canInput = true;
						}

					}
				}
				else if(e.KeyChar == decimalChar)
				{
					if(selStart == str.Length || selStart == str.Length - 1)
					{
						canInput =  true;
					}
				}

				if(!canInput)
				{
					e.Handled = true;
					base.OnKeyPress(e);
					return;
				}
			}
			

			base.OnKeyPress(e);  
		}

	}
}
