/*
 * Declares the per-application wrapper that the managers and dialogs use to query paper sizes,
 * manage the active printer, print and create new paper, leaving the application-specific parts
 * abstract. It holds the state shared by those operations: the detected application type and
 * Office version, the copy count (starting at 1), the page-range string (starting empty) and a
 * single document-change handler. It also supplies helpers for subclasses: one maps a host version
 * string to OfficeVersion, and one matches a printer name against the active printer using the
 * port recorded for each installed printer.
 */
using System;
using System.Drawing.Printing;
using Office = Microsoft.Office.Core;

namespace SolneTro
{
	/// <summary>
	/// オフィスアプリケーション操作インターフェイス
	/// </summary>
	internal abstract class OfficeApp
	{
		//--------------------------------------------------
		//	宣言
		//--------------------------------------------------

		/// <summary>アプリケーションの種類。</summary>
		public enum AppType
		{
			/// <summary>
			/// The constructor sets this explicitly, so NotSupported is also what a wrapper reports
			/// until a subclass detects its host.
			/// </summary>
			NotSupported = 0,
			Word,
			Excel,
			PowerPoint
		}

		/// <summary>Officeのバージョン。</summary>
		public enum OfficeVersion
		{
			NotSupported = 0,
			/// <summary>
			/// These values are release years; GetOfficeVersion maps the host's major version
			/// numbers onto them.
			/// </summary>
			Office2003 = 2003,
			Office2007 = 2007,
			Office2010 = 2010,
			Office2013 = 2013,
		}
		//--------------------------------------------------
		//	変数
		//--------------------------------------------------
		protected string m_BeforePrinterName = "";

		public OfficeApp()
		{
			m_AppType = AppType.NotSupported;
			m_OfficeVersion = OfficeVersion.NotSupported;
			m_Copies = 1;
			m_RangeOfPages = "";
		}
		//--------------------------------------------------
		//	アプリケーション処理関数
		//--------------------------------------------------
		protected static OfficeApp.OfficeVersion GetOfficeVersion(string Version)
		{
			const int ver2003 = 11;
			const int ver2007 = 12;
			const int ver2010 = 14;
			const int ver2013 = 15;

			OfficeVersion emOfficeVersion = OfficeVersion.NotSupported;
			double VersionLevel = 0d;

			// 変数の場合、Double型への変換が出来ないので、チェック上不具合となる。
			if (double.TryParse(PlugInCommon.CheckDecimalSeparator(Version), out VersionLevel))
			{
				// Any version of 15 or more counts as Office2013, while older releases need an
				// exact match. For example, "14.0" gives Office2010 and "16.0" gives Office2013,
				// while "12.5", "13.0" or an unparsable string give NotSupported.
				if (VersionLevel >= ver2013)
				{
					emOfficeVersion = OfficeVersion.Office2013;
				}
				else if (VersionLevel == ver2010)
				{
					emOfficeVersion = OfficeVersion.Office2010;
				}
				else if (VersionLevel == ver2007)
				{
					emOfficeVersion = OfficeVersion.Office2007;
				}
				else if (VersionLevel == ver2003)
				{
					emOfficeVersion = OfficeVersion.Office2003;
				}
			}

			return emOfficeVersion;
		}

#pragma warning disable CA1822 // 静的メンバーにマークを付けます
		/// <summary>
		/// Returns true when activePrinter begins with newPrinter and newPrinter is the installed
		/// printer that matches. If exactly one installed printer name starts with newPrinter, the
		/// prefix match is enough; if several do, an entry counts only when its port equals the end
		/// of activePrinter and its name equals newPrinter exactly; if none do, the result is
		/// false. Example: with PrnA on port Ne01: and PrnA2 on Ne02:, both names start with PrnA,
		/// and an active name starting with PrnA and ending in Ne01: matches newPrinter PrnA. Any
		/// exception, such as a port longer than activePrinter giving a negative start index, ends
		/// in false.
		/// </summary>
		protected virtual bool CheckActivePrinterWithPort(string activePrinter, string newPrinter)
		{
			bool bRv;
			
			bRv = false;

			// 指定したプリンタ名と, Showing Printer Setting Dialog関数から取得できる名前とを比較する //	渡されたプリンタがアクティブプリンタである場合にtrue
			try
			{
				int stringCmpRet = 0;
				
				stringCmpRet = String.Compare(newPrinter, 0, activePrinter, 0, newPrinter.Length);
				
				if (stringCmpRet == 0)
				{
					// PrinterSettings.InstalledPrinters から同じ名前で始まるプリンタとそのポートを集める
					System.Collections.Generic.Dictionary<string, string> dicInsPrint =
						new System.Collections.Generic.Dictionary<string, string>();
					foreach (String printer in PrinterSettings.InstalledPrinters)
					{
						stringCmpRet = String.Compare(newPrinter, 0, printer, 0, newPrinter.Length);
						if (stringCmpRet == 0)
						{
							dicInsPrint.Add(printer, GetPortNameUsedInOffice(printer));
						}
					}
					
					int k;
					
					if (dicInsPrint.Count == 1)
					{
						bRv = true;
					}
					else if (dicInsPrint.Count >= 2)
					{
						k = 0;
						foreach (System.Collections.Generic.KeyValuePair<string, string>pair in dicInsPrint)
						{
							k = pair.Value.Length;
							// Compares the port with the last k characters of activePrinter, so
							// this checks that the active printer's name ends with that port.
							stringCmpRet = String.Compare(pair.Value, 0, activePrinter, activePrinter.Length - k, k);
							// 複数の現状のデフォルト値との一致となる場合は、プリンター選択
							if (stringCmpRet == 0 && pair.Key == newPrinter)
							{
								bRv = true;
								break;
							}
						}
					}
				}				
			}
			catch
			{
			}

			return bRv;
		}
#pragma warning restore CA1822 // 静的メンバーにマークを付けます

		// Office application's print port acquisition function
		public static string GetPortNameUsedInOffice(string pPrinterName)
		{
			// Reads the printer's entry from the Devices section of the Windows profile and drops
			// the first nine characters, the length of the winspool, prefix, by length alone
			// without checking the text. When the printer has no entry, the default ERROR comes
			// back; it is shorter than nine characters, so Substring throws and the method returns
			// an empty string.
			try
			{
				// Office application uses a fixed string "winspool," for Printer dir
				string strWinspool = "winspool,";
				
				System.Text.StringBuilder strbPrinterPort = new System.Text.StringBuilder(256);
				
				// Get value "Printer name" to "Name"
				Win32Helper.GetProfileString(
					"Devices", pPrinterName, "ERROR", strbPrinterPort, 256);
				
				// Delete Printer Driver from value acquired
				return strbPrinterPort.ToString().Substring(strWinspool.Length);
			}
			catch
			{
			}

			return "";
		}
		//--------------------------------------------------
		//	プロパティ
		//--------------------------------------------------
		protected AppType m_AppType;
		protected OfficeVersion m_OfficeVersion;
		
		internal AppType ApplicationType
		{
			get{ return m_AppType; }
		}
		internal OfficeVersion Version
		{
			get{ return m_OfficeVersion; }
		}
		
		/// <summary>
		/// Holds one handler only; RegisterDocumentChangeEvent replaces any earlier one.
		/// </summary>
		protected DocumentChangeEvent m_DocumentChangeEvent;		// ドキュメント切り替えイベント
		protected int m_Copies;	//	部数
		protected string m_RangeOfPages;	//	ページ範囲指定
		
		public abstract object PrintRangeType
		{
			get;
			set;
		}

		/// <summary>
		/// プリンタでサポートされる最小の印刷方向の用紙幅（mm）を返す
		/// </summary>
		public abstract int MinWidth
		{
			get;
		}
		/// <summary>
		/// 用紙が縦長の場合にプリンタでサポートされる最小の長さ（mm）を返す
		/// </summary>
		public abstract int MinLength
		{
			get;
		}
		/// <summary>
		/// 用紙が縦長の場合にプリンタでサポートされる最大の長さ（mm）を返す
		/// </summary>
		public abstract int MaxLength
		{
			get;
		}

		/// <summary>
		/// ドキュメントに使用されている用紙が、プリント可能かどうかを調べます
		/// </summary>
		/// <returns></returns>
		public abstract bool IsPrintableSize();

		/// <summary>
		/// ドキュメントにある用紙の幅（mm）を返す
		/// </summary>
		public abstract int PaperWidth
		{
			get;
		}
		/// <summary>
		/// ドキュメントにある用紙の高さ（mm）を返す
		/// </summary>
		public abstract int PaperHeight
		{
			get;
		}

		/// <summary>
		/// ドキュメント中の頁数を返す
		/// </summary>
		public abstract int PaperNumber
		{
			get;
		}
		/// <summary>
		/// ドキュメントにある用紙の方向（True = 縦, False = 横）を返す
		/// </summary>
		public abstract bool Vertical
		{
			get;
		}

		/// <summary>
		/// 新規用紙を作成する。
		/// </summary>
		/// <param name="Width">用紙の幅</param>
		/// <param name="Length">用紙の長さ</param>
		/// <param name="Vertical">用紙の方向（True = 縦, False = 横）</param>
		public abstract void CreateNewPaper(int Width, int Length, bool Vertical);

		/// <summary>
		/// Officeアプリケーションのコマンドバー（メニューバーとツールバーを管理するオブジェクト）。
		/// </summary>
		public abstract Office2000.Core.CommandBars GetCommandBars
		{
			get;
		}

		/// <summary>印刷前チェック（プリンタ、ページ範囲、ドキュメントサイズなど。アプリケーションごとに異なる）。
		/// </summary>
		/// <param name="bErrMesDisplayed"></param>
		/// <returns></returns>
		public abstract bool CheckBeforePrinting(ref bool bErrMesDisplayed);

		/// <summary>
		/// Officeアプリケーションのアクティブプリンタを返す
		/// </summary>
		/// <returns></returns>
		public abstract string GetActivePrinter();

		/// <summary>
		/// Officeアプリケーションのアクティブプリンタを設定する
		/// </summary>
		/// <param name="printerName">プリンタ名</param>
		public abstract void SetActivePrinter(string printerName);

		/// <summary>
		/// アクティブプリンタを元に戻す（変更していた場合）
		/// </summary>
		public abstract void ResetActivePrinter();

		/// <summary>
		/// ドキュメントを印刷する
		/// </summary>
		public abstract void Print();

		/// <summary>
		/// 印刷するページ数を返す
		/// </summary>
		public abstract int TotalPrintPages();

		/// <summary>
		/// アクティブウィンドウのハンドルを返す
		/// </summary>
		/// <returns></returns>
		public abstract System.IntPtr GetActiveWindowHandle
		{
			get;
		}
		//--------------------------------------------------
		//	初期化・終了処理
		//--------------------------------------------------
		
		/// <summary>アドイン初期化時に呼ばれ、ドキュメント切り替えイベントを登録する。</summary>
		public abstract void Initialize();

		/// <summary>アドイン終了時に呼ばれ、イベント登録を解除する。</summary>
		public abstract void UnInitialize();
		
		/// <summary>印刷部数</summary>
		public int Copies
		{
			// Stores the value as given; the constructor starts it at 1.
			get{ return m_Copies; }
			set{ m_Copies = value; }
		}

		/// <summary>印刷ページ範囲</summary>
		public string RangeOfPages
		{
			get{ return m_RangeOfPages; }
			set{ m_RangeOfPages = value; }
		}

		/// <summary>ドキュメント切り替え時に呼ぶハンドラを登録する。</summary>
		public virtual void RegisterDocumentChangeEvent(DocumentChangeEvent ev)
		{
			// A second registration replaces the first, and passing null turns notifications off,
			// since OnDocumentChange skips a null handler.
			m_DocumentChangeEvent = ev;
		}

		/// <summary>Hands the application's document-change event on to the registered handler.</summary>
		protected void OnDocumentChange()
		{
			if (m_DocumentChangeEvent != null)
				m_DocumentChangeEvent();
		}
	}
}
