/*
 * Registers a named user-defined paper size with the native driver setting and returns the native
 * result code. The new ID passes through a local whose address the native call can take, and
 * out_lID is set even when the call fails.
 */
using System;

namespace PICLibV40 {
	public partial class CDrvSettingIF {
		#region 公開メソッド
		/// <summary>
		/// ユーザ定義サイズを登録します。
		/// </summary>
		/// <param name="in_PaperSizeName">用紙サイズ名</param>
		/// <param name="in_lHeight">高さ(0.1mm単位)</param>
		/// <param name="in_lWidth">幅(0.1mm単位)</param>
		/// <param name="out_lID">登録したユーザー定義用紙のID</param>
		/// <returns>0=成功、その他=失敗</returns>
		public unsafe int RegisterUserDefinedPaperSize(string in_PaperSizeName, int in_lHeight, int in_lWidth, out int out_lID) {
			int val = 0;
			int lId = 0;
			fixed (char* name = in_PaperSizeName) {
				val = cdev_RegisterUserDefinedPaperSize(m_pDrvSetting, name, in_lHeight, in_lWidth, &lId);
			}
			out_lID = lId;
			return val;
		}
		#endregion
	}
}
