/*
 * Holds what a printer driver reports it supports as lists of small data objects, and translates
 * between display names and numeric IDs. The lists cover paper sources, media with their ink sets,
 * quality, color, color-matching methods, page and roll sizes, reduce/enlarge modes and auto-cut.
 * Notify, the IObserver callback, calls the Set...List methods to refresh all nine lists. Every
 * other member only reads them, so they must be filled before any list or lookup is used. Name
 * lookups use string.Compare and take the first match; a miss yields ID 0, or an empty string for
 * name lookups. The two Is... queries go straight to the native CDrvSpec pointer instead of the
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace PICLibV40 {
	/// <summary>
	/// ドライバスペックです。
	/// </summary>
	public partial class CDrvSpecIF : IObserver, IDisposable {
		#region CDrvSpecIF.CDrvSpecDataクラス定義
		/// <summary>
		/// 情報データクラスです。
		/// </summary>
		public class CDrvSpecData {
			/// <summary>
			/// Shared by every entry kind: an enabled flag and the ID that the ID/name lookups
			/// match on.
			/// </summary>
			private bool m_bEnable;		//!< 有効無効
			private int m_lId;			//!< ID
			/// <value>有効／無効。有効＝true、無効＝false</value>
			public bool Enable {
				[return: MarshalAs(UnmanagedType.U1)] get {return m_bEnable;}
				[param: MarshalAs(UnmanagedType.U1)] set {m_bEnable = value;}
			}
			/// <value>ID</value>
			public int ID {
				get {return m_lId;}
				set {m_lId = value;}
			}
		}
		#endregion
		#region CDrvSpecIF.CDrvSpecStrDataクラス定義
		/// <summary>
		/// 文字列情報データクラスです。
		/// </summary>
		public class CDrvSpecStrData : CDrvSpecData {
			/// <summary>
			/// Display name; list getters deduplicate on it and name lookups compare it with
			/// string.Compare.
			/// </summary>
			private String m_Name;		//!< 名前
			/// <value>名前</value>
			public String Name {
				get {return m_Name;}
				set {m_Name = value;}
			}
		}
		#endregion
		#region CDrvSpecIF.CDrvSpecSourceDataクラス定義
		/// <summary>
		/// ソース情報データクラスです。
		/// </summary>
		public class CDrvSpecSourceData : CDrvSpecStrData {
			/// <summary>
			/// Returned alongside the ID by ToSourceID; stored but not interpreted by this class.
			/// </summary>
			private int m_lAttr;		//!< 用紙属性
			private int m_lEnlarge;		//!< 原寸サポートフラグ
			/// <value>用紙属性</value>
			public int Attribute {
				get {return m_lAttr;}
				set {m_lAttr = value;}
			}
			/// <value>原寸サポートフラグ</value>
			public int Enlarge {
				get {return m_lEnlarge;}
				set {m_lEnlarge = value;}
			}
		}
		#endregion
		#region CDrvSpecIF.CDrvSpecMediaDataクラス定義
		/// <summary>
		/// メディア情報データクラスです。
		/// </summary>
		public class CDrvSpecMediaData : CDrvSpecStrData {
			/// <summary>
			/// One entry per media/ink-set pairing, so the same media name can appear several times
			/// with different ink sets; GetInksetList and ToMediaID rely on that.
			/// </summary>
			private int m_lInksetId;	//!< インクセットID
			private String m_InksetName;	//!< インクセット名
			/// <value>インクセットID</value>
			public int InksetID {
				get {return m_lInksetId;}
				set {m_lInksetId = value;}
			}
			/// <value>インクセット名称</value>
			public String InksetName {
				get {return m_InksetName;}
				set {m_InksetName = value;}
			}
		}
		#endregion
		#region CDrvSpecIF.CDrvSpecSizeDataクラス定義
		/// <summary>
		/// サイズ情報データクラスです。
		/// </summary>
		public class CDrvSpecSizeData : CDrvSpecStrData {
			/// <summary>
			/// Both sizes are in 0.1 mm; ToPageSizeListFromRollWidth compares Width directly
			/// against the roll width it is given.
			/// </summary>
			private int m_lWidth;		//!< 幅(0.1mm単位)
			private int m_lHeight;		//!< 高さ(0.1mm単位)
			/// <value>幅(0.1mm単位)</value>
			public int Width {
				get {return m_lWidth;}
				set {m_lWidth = value;}
			}
			/// <value>高さ(0.1mm単位)</value>
			public int Height {
				get {return m_lHeight;}
				set {m_lHeight = value;}
			}
		}
		#endregion

		/// <summary>
		/// No initializer: each list stays null until assigned, and the getters and lookups below
		/// iterate them with foreach, which throws NullReferenceException on a null list.
		/// </summary>
		private List<CDrvSpecSourceData> m_SourceList;			//!< ソース一覧
		private List<CDrvSpecMediaData> m_MediaList;			//!< メディア一覧
		private List<CDrvSpecStrData> m_QualityList;			//!< 画質一覧
		private List<CDrvSpecStrData> m_ColorList;				//!< カラー一覧
		/// <summary>
		/// Holds plain CDrvSpecData, so entries carry IDs only and the getter returns IDs, not
		/// names; m_ReduceEnlargeList is the same.
		/// </summary>
		private List<CDrvSpecData> m_ColorManagementExList;		//!< カラーマッチング方法(拡張)一覧
		private List<CDrvSpecSizeData> m_PageSizeList;			//!< ページサイズ一覧
		private List<CDrvSpecSizeData> m_RollSizeList;			//!< ロールサイズ一覧
		private List<CDrvSpecData> m_ReduceEnlargeList;			//!< 拡大縮小一覧
		private List<CDrvSpecStrData> m_AutoCutList;			//!< オートカット一覧
		/// <summary>
		/// Used only by IsInksetAutoSelect and IsSupportRollBorderless.
		/// </summary>
		unsafe private CDrvSpec* m_pDrvSpec;					//!< CDrvSpecのポインタ
		#region 公開メソッド
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CDrvSpecIF() {
		}
		#endregion
		#region 公開ハンドラ
		/// <summary>
		/// Observerから更新が要求されたときに呼び出される公開メソッドです。
		/// </summary>
		public virtual void Notify() {
			// All nine lists are refreshed on every notification, whichever setting changed.
			SetSourceList();			// ソース一覧
			SetMediaList();				// メディア一覧
			SetQualityList();			// 画質一覧
			SetColorList();				// カラー一覧
			SetColorManagementExList();	// カラーマッチング一覧
			SetPageSizeList();			// ページサイズ一覧
			SetRollSizeList();			// ロールサイズ一覧
			SetReduceEnlargeList();		// 拡大縮小一覧
			SetAutoCutList();			// オートカット一覧
		}
		#endregion
		#region 私用メソッド
		/// <summary>
		/// Keeps first-seen order and drops repeats: names A, B, A give A, B. List.Contains makes
		/// this quadratic in list length.
		/// </summary>
		private static List<string> ToStringList(List<CDrvSpecStrData> in_DataList) {
			List<string> val = new List<string>();
			foreach (CDrvSpecStrData data in in_DataList) {
				if (!val.Contains(data.Name)) {val.Add(data.Name);}
			}
			return val;
		}
		/// <summary>
		/// Returns the ID of the first entry whose name compares equal (culture-sensitive,
		/// case-sensitive). Returns 0 when nothing matches, so an entry whose real ID is 0 cannot
		/// be told apart from a miss.
		/// </summary>
		private static int ToID(string in_Name, List<CDrvSpecStrData> in_DataList) {
			foreach (CDrvSpecStrData data in in_DataList) {
				if (0 == string.Compare(in_Name, data.Name)) { return data.ID;}
			}
			return 0;
		}
		/// <summary>
		/// Unlike ToSourceName and ToMediaName, there is no early exit for ID 0, so an entry with
		/// ID 0 can be found; a miss returns an empty string.
		/// </summary>
		private static string ToName(int in_lId, List<CDrvSpecStrData> in_DataList) {
			foreach (CDrvSpecStrData data in in_DataList) {
				if (in_lId == data.ID) { return data.Name;}
			}
			return "";
		}
		#endregion
		#region プロパティ
		// ----- ソース -----
		/// <summary>
		/// ソース一覧を取得します。(重複はありません)。
		/// </summary>
		public List<string> SourceList {
			get {
				// Same dedupe as ToStringList, written inline because List<T> is invariant: a
				// List<CDrvSpecSourceData> cannot be passed where List<CDrvSpecStrData> is
				// expected.
				List<string> val = new List<string>();
				foreach (CDrvSpecSourceData data in m_SourceList) {
					if (!val.Contains(data.Name)) {val.Add(data.Name);}
				}
				return val;
			}
		}
		/// <summary>
		/// 指定ソースのソース名からソースIDを取得します。
		/// </summary>
		/// <param name="in_SourceName">指定ソースのソース名</param>
		/// <param name="out_lAttr">用紙属性</param>
		/// <param name="out_lEnlarge">原寸サポートフラグ</param>
		/// <returns>指定ソースのソースID</returns>
		public int ToSourceID(string in_SourceName, out int out_lAttr, out int out_lEnlarge) {
			// First name match wins; on a miss both out values are set to 0, as out parameters
			// require, and the ID returned is 0.
			foreach (CDrvSpecSourceData data in m_SourceList) {
				if (0 == string.Compare(in_SourceName, data.Name)) {
					out_lAttr = data.Attribute;
					out_lEnlarge = data.Enlarge;
					return data.ID;
				}
			}
			out_lAttr = out_lEnlarge = 0;
			return 0;
		}
		/// <summary>
		/// 指定したソースIDからソース名を取得します。
		/// </summary>
		/// <param name="in_lSourceID">ソースID</param>
		/// <returns>ソース名</returns>
		public string ToSourceName(int in_lSourceID) {
			// ID 0 is treated as no source and returns empty without scanning.
			if (0 == in_lSourceID) {return "";}
			foreach (CDrvSpecSourceData data in m_SourceList) {
				if (in_lSourceID == data.ID) { return data.Name;}
			}
			return "";
		}
		// ----- メディア -----
		/// <summary>
		/// メディア一覧を取得します。
		/// </summary>
		public List<string> MediaList {
			get {
				// Media entries repeat per ink set, so this collapses them to one name each.
				List<string> val = new List<string>();
				foreach (CDrvSpecMediaData data in m_MediaList) {
					if (!val.Contains(data.Name)) {val.Add(data.Name);}
				}
				return val;
			}
		}
		/// <summary>
		/// 指定したメディア名のインクセット名一覧を取得します。
		/// </summary>
		/// <param name="in_MediaName">メディア名</param>
		/// <returns>指定メディアのインクセット名一覧</returns>
		public List<string> GetInksetList(string in_MediaName) {
			// Collects distinct ink-set names among entries whose media name matches; an unknown
			// media name gives an empty list.
			List<string> val = new List<string>();
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if ((0 == string.Compare(in_MediaName, data.Name)) && (!val.Contains(data.InksetName))) {
					val.Add(data.InksetName);
				}
			}
			return val;
		}
		/// <summary>
		/// 指定したメディア名、インクセット名に対応するメディアIDを返します。
		/// </summary>
		/// <param name="in_MediaName">メディア名</param>
		/// <param name="in_InksetName">インクセット名</param>
		/// <returns>メディアID</returns>
		public int ToMediaID(string in_MediaName, string in_InksetName) {
			// val keeps the ID of the latest name match, so a media name without a matching ink
			// set still yields an ID. Given entries (Glossy, InkA, 5) and (Glossy, InkB, 6),
			// ToMediaID("Glossy","InkA") returns 5 at once. ToMediaID("Glossy","InkC") ends the
			// loop with val = 6 and returns it, and an unknown media name returns 0.
			int val = 0;
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if (0 == string.Compare(in_MediaName, data.Name)) {
					// 同じインクセットか
					val = data.ID;
					if (0 == string.Compare(in_InksetName, data.InksetName)) {
						// 一致
						return val;
					}
				}
			}
			return val;
		}
		/// <summary>
		/// 指定したメディアIDからメディア名を取得します。
		/// </summary>
		/// <param name="in_lMediaID">メディアID</param>
		/// <returns>メディア名</returns>
		public String ToMediaName(int in_lMediaID) {
			// 0 short-circuits to an empty string; otherwise the first entry with that ID gives
			// the name.
			if (0 == in_lMediaID) { return "";}
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if (in_lMediaID == data.ID) { return data.Name;}
			}
			return "";
		}
		/// <summary>
		/// 指定したメディアIDからインクセット名を取得します。
		/// </summary>
		/// <param name="in_lMediaID">メディアID</param>
		/// <returns>インクセット名</returns>
		public string ToInksetNameFromMediaID(int in_lMediaID) {
			// Reads the ink-set name of the first entry with this media ID; 0 or a miss gives an
			// empty string.
			if (0 == in_lMediaID) {return "";}
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if (in_lMediaID == data.ID) { return data.InksetName;}
			}
			return "";
		}
		/// <summary>
		/// 指定したインクセット名からインクセットIDを取得します。
		/// </summary>
		/// <param name="in_InksetName">インクセット名</param>
		/// <returns>インクセットID</returns>
		public int ToInksetID(string in_InksetName) {
			// Searches ink-set names across all media, so the ID comes from the first entry of any
			// media using that ink set; 0 on a miss.
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if (0 == string.Compare(in_InksetName, data.InksetName)) { return data.InksetID;}
			}
			return 0;
		}
		/// <summary>
		/// 指定したインクセットIDからインクセット名を取得します。
		/// </summary>
		/// <param name="in_lInksetID">インクセットID</param>
		/// <returns>インクセット名</returns>
		public string ToInksetName(int in_lInksetID) {
			// Reverse of ToInksetID: the first entry whose InksetID matches supplies the name, and
			// 0 returns empty at once.
			if (0 == in_lInksetID) {return "";}
			foreach (CDrvSpecMediaData data in m_MediaList) {
				if (in_lInksetID == data.InksetID) { return data.InksetName;}
			}
			return "";
		}
		/// <summary>
		/// インクセット自動選択指定かどうかを示す値を取得します。
		/// </summary>
		/// <returns>インクセット自動選択指定＝true、そうでない＝false</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool IsInksetAutoSelect() {
			// Asks the native spec directly; any nonzero value counts as auto-select.
			return 0 != cdrv_GetInksetAutoSelect(m_pDrvSpec);
		}
		// ----- 画質 -----
		/// <summary>
		/// 画質一覧を取得します。
		/// </summary>
		public List<string> QualityList { get {return ToStringList(m_QualityList);}}
		/// <summary>
		/// 指定した画質名から画質IDを取得します。
		/// </summary>
		/// <param name="in_QualityName">画質名</param>
		/// <returns>画質ID</returns>
		public int ToQualityID(string in_QualityName) { return ToID(in_QualityName, m_QualityList);}
		/// <summary>
		/// 指定した画質IDから画質名を取得します。
		/// </summary>
		/// <param name="in_lQualityID">画質ID</param>
		/// <returns>画質名</returns>
		public string ToQualityName(int in_lQualityID) { return ToName(in_lQualityID, m_QualityList);}
		// ----- カラー -----
		/// <summary>
		/// カラー一覧を取得します。
		/// </summary>
		public List<string> ColorList { get {return ToStringList(m_ColorList);}}
		/// <summary>
		/// 指定したカラー名からカラーIDを取得します。
		/// </summary>
		/// <param name="in_ColorName">カラー名</param>
		/// <returns>カラーID</returns>
		public int ToColorID(string in_ColorName) { return ToID(in_ColorName, m_ColorList);}
		/// <summary>
		/// 指定したカラーIDからカラー名を取得します。
		/// </summary>
		/// <param name="in_lColorID">カラーID</param>
		/// <returns>カラー名</returns>
		public string ToColorName(int in_lColorID) { return ToName(in_lColorID, m_ColorList);}
		// ----- カラーマッチング方法(拡張) -----
		/// <summary>
		/// カラーマッチング方法(拡張)一覧を取得します。
		/// </summary>
		public List<int> ColorManagementExList {
			get {
				// Distinct IDs in first-seen order; these entries have no names to translate.
				List<int> val = new List<int>();
				foreach (CDrvSpecData data in m_ColorManagementExList) {
					if (!val.Contains(data.ID)) {val.Add(data.ID);}
				}
				return val;
			}
		}
		// ----- ページサイズ -----
		/// <summary>
		/// ページサイズ一覧を取得します。
		/// </summary>
		public List<string> PageSizeList {
			get {
				// Distinct size names in first-seen order, same dedupe as the other name lists.
				List<string> val = new List<string>();
				foreach (CDrvSpecSizeData data in m_PageSizeList) {
					if (!val.Contains(data.Name)) {val.Add(data.Name);}
				}
				return val;
			}
		}
		/// <summary>
		/// 指定したページサイズ名からページサイズIDを取得します。
		/// </summary>
		/// <param name="in_PageSizeName">ページサイズ名</param>
		/// <returns>ページサイズID</returns>
		public int ToPageSizeID(string in_PageSizeName) {
			foreach (CDrvSpecSizeData data in m_PageSizeList) {
				if (0 == string.Compare(in_PageSizeName, data.Name)) { return data.ID;}
			}
			return 0;
		}
		/// <summary>
		/// 指定したページサイズIDからページサイズ名を取得します。
		/// </summary>
		/// <param name="in_lPageSizeID">ページサイズID</param>
		/// <param name="out_lHeight">高さ(0.1mm単位)</param>
		/// <param name="out_lWidth">幅(0.1mm単位)</param>
		public string ToPageSizeName(int in_lPageSizeID, out int out_lHeight, out int out_lWidth) {
			// On a match the out values give the size in 0.1 mm; on a miss both are 0 and the name
			// is empty, which a caller can test for.
			foreach (CDrvSpecSizeData data in m_PageSizeList) {
				if (in_lPageSizeID == data.ID) {
					out_lHeight = data.Height;
					out_lWidth = data.Width;
					return data.Name;
				}
			}
			out_lHeight = out_lWidth = 0;
			return "";
		}
		/// <summary>
		/// 指定したロール幅からページサイズリストを取得します。
		/// </summary>
		/// <param name="in_lRollWidth">ロール幅</param>
		public List<string> ToPageSizeListFromRollWidth(int in_lRollWidth) {
			// Unlike PageSizeList this does not deduplicate names, and a size exactly as wide as
			// the roll is kept. With a roll width of 3300, sizes of width 2100 and 3300 are
			// returned and one of 4200 is not.
			List<string> val = new List<string>();
			foreach (CDrvSpecSizeData data in m_PageSizeList) {
				// The user-defined size is always left out; width is compared in the units of the
				// size list, so in_lRollWidth must use the same 0.1 mm unit.
				if ((data.ID != PIC_USERSIZE_ID) && (data.Width <= in_lRollWidth)) {
					val.Add(data.Name);
				}
			}
			return val;
		}
		// ----- ロールサイズ -----
		/// <summary>
		/// ロールサイズ一覧を取得します。
		/// </summary>
		public List<string> RollSizeList {get {
				// Distinct roll size names; ToRollSizeID maps a name back to its ID.
				List<string> val = new List<string>();
				foreach (CDrvSpecSizeData data in m_RollSizeList) {
					if (!val.Contains(data.Name)) {val.Add(data.Name);}
				}
				return val;
			}
		}
		/// <summary>
		/// 指定したロールサイズ名からロールサイズIDを取得します。
		/// </summary>
		/// <param name="in_RollSizeName">ロールサイズ名</param>
		/// <returns>ロールサイズID</returns>
		public int ToRollSizeID(string in_RollSizeName) {
			// First name match wins; an unknown name returns 0.
			foreach (CDrvSpecSizeData data in m_RollSizeList) {
				if (0 == string.Compare(in_RollSizeName, data.Name)) { return data.ID;}
			}
			return 0;
		}
		// ----- オートカット -----
		/// <summary>
		/// オートカット一覧を取得します。
		/// </summary>
		public List<string> AutoCutList { get {return ToStringList(m_AutoCutList);}}
		/// <summary>
		/// 指定したオートカット名からオートカットIDを取得します。
		/// </summary>
		public int ToAutoCutID(string in_AutoCutName) { return ToID(in_AutoCutName, m_AutoCutList);}
		/// <summary>
		/// 指定したオートカットIDからオートカット名を取得します。
		/// </summary>
		public string ToAutoCutName(int in_lAutoCutID) { return ToName(in_lAutoCutID, m_AutoCutList);}
		// ----- 拡大・縮小一覧 -----
		/// <summary>
		/// 拡大・縮小一覧を取得します。
		/// </summary>
		public List<int> ReduceEnlargeList {
			get {
				// Distinct IDs in first-seen order, as for ColorManagementExList.
				List<int> val = new List<int>();
				foreach (CDrvSpecData data in m_ReduceEnlargeList) {
					if (!val.Contains(data.ID)) {val.Add(data.ID);}
				}
				return val;
			}
		}
		// ----- ロール幅縁なし -----
		/// <summary>
		/// 指定したロール幅が縁なしをサポートしているかどうかを示す値を取得します。
		/// </summary>
		/// <param name="in_lRollWidthID">指定したロール幅ID</param>
		/// <returns>縁なしをサポートしている＝true、していない＝false</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool IsSupportRollBorderless(int in_lRollWidthID) {
			// Passes the roll width ID straight to the native spec; nonzero means supported, and
			// the lists play no part.
			return 0 != cdrv_IsRollBorderlessSupported(m_pDrvSpec, in_lRollWidthID);
		}
		#endregion
		#region 破棄
		#region 破棄可能リソース本体
		/// <summary>
		/// The attribute allows catching corrupted-state exceptions; the body is empty, so
		/// disposing releases neither the lists nor the native pointer.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]bool disposing) {
		}
		#endregion
		#region 破棄可能インターフェース
		public void Dispose() {
			// Dispose(true) does no work here; SuppressFinalize keeps the usual dispose sequence.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#endregion
	}
}
