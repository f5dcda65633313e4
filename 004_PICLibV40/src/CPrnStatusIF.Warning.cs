using System;

namespace PICLibV40 {
	public partial class CPrnStatusIF {
		#region 公開メソッド
		/// <summary>
		/// 指定番目の警告コードを取得します。
		/// </summary>
		/// <param name="in_Num">警告の番号(0からWarningCount-1)</param>
		/// <returns>警告コード。範囲外のときはunknown_warn</returns>
		unsafe public WarningCodeValue GetWarningCode(int in_Num) {
			int* p = pstt_GetWarningCode(m_pPrnStatus);
			// The count is read again here so the test and the read use the same status.
			if ((in_Num >= 0) && (pstt_GetWarningCount(m_pPrnStatus) > in_Num)) {
				return (WarningCodeValue)p[in_Num];
			}
			return WarningCodeValue.unknown_warn;
		}
		#endregion
	}
}
