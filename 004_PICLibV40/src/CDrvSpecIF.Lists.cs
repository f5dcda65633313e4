/*
 * Fills CDrvSpecIF's spec lists from the native driver spec and answers roll size and user-defined
 * size queries. Setting DrvSpec stores the pointer and calls Notify, so the lists follow each new
 * spec. Each list is built the same way: ReadItems asks cdrv_GetItem for entries by index until it
 * fails, ToData copies the common fields, and each Set method's handler adds the extra values.
 * Each Set method assigns a new list rather than clearing the old one, so a list taken earlier
 * keeps its old entries.
 */
using System;
using System.Collections.Generic;

namespace PICLibV40 {
	public partial class CDrvSpecIF {
		/// <summary>
		/// ドライバ一覧の1項目を受け取るデリゲートです。
		/// </summary>
		unsafe private delegate void ItemHandler(CDrvItem* in_pItem);
		#region 公開プロパティ
		/// <summary>
		/// CDrvSpecのポインタを設定し、一覧を更新します。
		/// </summary>
		public unsafe CDrvSpec* DrvSpec {
			set {
				m_pDrvSpec = value;
				Notify();
			}
		}
		#endregion
		#region 公開メソッド
		/// <summary>
		/// 指定したロールサイズIDからロールサイズ名を取得します。
		/// </summary>
		/// <param name="in_lRollSizeID">ロールサイズID</param>
		/// <param name="out_lWidth">幅(0.1mm単位)</param>
		/// <returns>ロールサイズ名</returns>
		public string ToRollSizeName(int in_lRollSizeID, out int out_lWidth) {
			// The width stays 0 whenever no name is found, which covers ID 0 and any ID not in
			// m_RollSizeList.
			out_lWidth = 0;
			if (0 == in_lRollSizeID) {return "";}
			foreach (CDrvSpecSizeData data in m_RollSizeList) {
				if (in_lRollSizeID == data.ID) {
					int lMinHeight, lMinWidth, lMaxHeight, lMaxWidth;
					// Example: a stored width of 9100 with a maximum user width of 9145 is above
					// 9085, so it becomes 9085, and the switch then turns that into 9084.
					out_lWidth = data.Width;
					// The width is capped at 60 below the user-defined maximum width when the
					// range is known.
					if ((0 == GetUserDefinedPaperSizeRange(out lMinHeight, out lMinWidth, out lMaxHeight, out lMaxWidth)) && (out_lWidth > (lMaxWidth - 60))) {
						out_lWidth = lMaxWidth - 60;
					}
					// These widths are each reduced by one; any other width passes through.
					switch (out_lWidth) {
						case 4141: out_lWidth = 4140; break;
						case 5097: out_lWidth = 5096; break;
						case 6041: out_lWidth = 6040; break;
						case 8351: out_lWidth = 8350; break;
						case 9085: out_lWidth = 9084; break;
					}
					return data.Name;
				}
			}
			return "";
		}
		/// <summary>
		/// ユーザ定義サイズの範囲を取得します。
		/// </summary>
		/// <param name="out_lMinHeight">最小高さ(0.1mm単位)</param>
		/// <param name="out_lMinWidth">最小幅(0.1mm単位)</param>
		/// <param name="out_lMaxHeight">最大高さ(0.1mm単位)</param>
		/// <param name="out_lMaxWidth">最大幅(0.1mm単位)</param>
		/// <returns>0=成功、その他=失敗</returns>
		unsafe public int GetUserDefinedPaperSizeRange(out int out_lMinHeight, out int out_lMinWidth, out int out_lMaxHeight, out int out_lMaxWidth) {
			int lMinHeight = 0, lMinWidth = 0, lMaxHeight = 0, lMaxWidth = 0;
			int val = cdrv_GetUserDefinedPaperSizeRange(m_pDrvSpec, &lMinHeight, &lMinWidth, &lMaxHeight, &lMaxWidth);
			out_lMinHeight = lMinHeight;
			out_lMinWidth = lMinWidth;
			out_lMaxHeight = lMaxHeight;
			out_lMaxWidth = lMaxWidth;
			return val;
		}
		#endregion
		#region 私用メソッド
		/// <summary>
		/// ドライバの一覧を先頭から順に読み、1項目ずつ渡します。
		/// </summary>
		unsafe private void ReadItems(int in_lItem, ItemHandler in_Handler) {
			// One CDrvItem on this frame is reused for every entry, and the handler gets only a
			// pointer to it. A handler must therefore copy out whatever it keeps before returning,
			// as the handlers here do through ToData and CLIString.
			CDrvItem item;
			// The driver returns non-zero past the last entry (or when no printer is open).
			for (int i = 0; 0 == cdrv_GetItem(m_pDrvSpec, in_lItem, i, &item); i++) {
				in_Handler(&item);
			}
		}
		/// <summary>
		/// Name is read only when T derives from CDrvSpecStrData; a plain CDrvSpecData gets Enable
		/// and ID alone.
		/// </summary>
		unsafe private static T ToData<T>(CDrvItem* in_pItem) where T : CDrvSpecData, new() {
			T val = new T();
			val.Enable = 0 != in_pItem->bEnable;
			val.ID = in_pItem->lId;
			CDrvSpecStrData str = val as CDrvSpecStrData;
			if (null != str) {str.Name = CLIString.ToCLI(in_pItem->szName);}
			return val;
		}
		unsafe private void SetSourceList() {
			m_SourceList = new List<CDrvSpecSourceData>();
			ReadItems(PIC_ITEM_SOURCE, p => {
				CDrvSpecSourceData data = ToData<CDrvSpecSourceData>(p);
				// For sources the two values are the attribute and the enlarge setting.
				data.Attribute = p->lValue1;
				data.Enlarge = p->lValue2;
				m_SourceList.Add(data);
			});
		}
		unsafe private void SetMediaList() {
			m_MediaList = new List<CDrvSpecMediaData>();
			ReadItems(PIC_ITEM_MEDIA, p => {
				CDrvSpecMediaData data = ToData<CDrvSpecMediaData>(p);
				// A media entry's sub-name is its inkset name; its second value is not kept.
				data.InksetID = p->lValue1;
				data.InksetName = CLIString.ToCLI(p->szSubName);
				m_MediaList.Add(data);
			});
		}
		unsafe private void SetQualityList() {
			m_QualityList = new List<CDrvSpecStrData>();
			ReadItems(PIC_ITEM_QUALITY, p => m_QualityList.Add(ToData<CDrvSpecStrData>(p)));
		}
		unsafe private void SetColorList() {
			m_ColorList = new List<CDrvSpecStrData>();
			ReadItems(PIC_ITEM_COLOR, p => m_ColorList.Add(ToData<CDrvSpecStrData>(p)));
		}
		unsafe private void SetColorManagementExList() {
			m_ColorManagementExList = new List<CDrvSpecData>();
			ReadItems(PIC_ITEM_COLORMANAGEMENT, p => m_ColorManagementExList.Add(ToData<CDrvSpecData>(p)));
		}
		unsafe private void SetPageSizeList() {
			m_PageSizeList = new List<CDrvSpecSizeData>();
			ReadItems(PIC_ITEM_PAGESIZE, p => {
				CDrvSpecSizeData data = ToData<CDrvSpecSizeData>(p);
				// Page and roll sizes both take the first value as height and the second as width.
				data.Height = p->lValue1;
				data.Width = p->lValue2;
				m_PageSizeList.Add(data);
			});
		}
		unsafe private void SetRollSizeList() {
			m_RollSizeList = new List<CDrvSpecSizeData>();
			ReadItems(PIC_ITEM_ROLLSIZE, p => {
				CDrvSpecSizeData data = ToData<CDrvSpecSizeData>(p);
				data.Height = p->lValue1;
				data.Width = p->lValue2;
				m_RollSizeList.Add(data);
			});
		}
		unsafe private void SetReduceEnlargeList() {
			m_ReduceEnlargeList = new List<CDrvSpecData>();
			ReadItems(PIC_ITEM_REDUCEENLARGE, p => m_ReduceEnlargeList.Add(ToData<CDrvSpecData>(p)));
		}
		unsafe private void SetAutoCutList() {
			m_AutoCutList = new List<CDrvSpecStrData>();
			ReadItems(PIC_ITEM_AUTOCUT, p => m_AutoCutList.Add(ToData<CDrvSpecStrData>(p)));
		}
		#endregion
	}
}
