/*
 * Holds process-wide unit and printing settings in static fields and persists them as an XML file
 * under the user's roaming application data folder, in company and plug-in folders named by
 * resources. ReadEnvironment loads the file when it exists, and WriteEnvironment rebuilds the
 * whole file from the current fields; both go through XmlManager. Lengths are kept in millimetres:
 * UnitChange turns them into the display unit chosen in MmInchUnit, and UnitReChange turns entered
 * values back. Only the unit and auto-rotate have setters; the mode flags and the wait time change
 * only through ReadEnvironment.
 */
#region Using
using System;
using System.IO;
#endregion

namespace SolneTro
{
	/// <summary>
	/// 環境設定クラス
	/// </summary>
	class EnvironmentManager
	{
		private const double FORMAT_VERSION = 1.0d;	// 環境設定ファイルのフォーマットバージョン
		/// <summary>
		/// Millimetres per inch. UnitChange divides by it and UnitReChange multiplies, so 254 mm
		/// shows as 10 inch and an entered 10 inch is stored as 254.
		/// </summary>
		private const double INCH_CHANGE = 25.4;	// mm→inch変換係数

		/// <summary>
		/// テープ長単位定義
		/// </summary>
		public enum Unit
		{
			Mm = 0,	// mm
			Inch = 1,	// inch
		}
		/// <summary>
		/// Process-wide statics. ReadEnvironment overwrites the unit, auto-rotate and wait time; the mode flags it only ever sets to true.
		/// </summary>
		private static Unit m_Unit = Unit.Mm;		// 単位系
		private static bool m_bAutoRotate = true;	// 自動回転
		private static bool m_bHH10C = false;	// HH-10C互換モード
		private static bool m_bPrintPreview = false;	// 印刷プレビューモード
		private static bool m_bForcePrint = false;	// 強制印刷モード
		private static bool m_bPrintEventLog = false;	// イベントログ出力モード
		private static bool m_bHddEnable = false;	// HDDデバイスを有効
		/// <summary>
		/// Default of 3 seconds; ReadEnvironment clamps a loaded value into 0..180.
		/// </summary>
		private static int m_nPrintWaitTime = 3;	// 印刷完了通知ウエイトタイム [sec]

		#region MmInchUnit（単位系の変更）
		/// <summary>
		/// 単位系の変更
		/// </summary>
		public static Unit MmInchUnit
		{
			get
			{
				return m_Unit;
			}
			set
			{
				// Changing the unit takes effect at once for every later UnitChange and
				// UnitReChange call and for what WriteEnvironment saves.
				m_Unit = value;
			}
		}
		#endregion

		#region UnitChange（単位変換［表示］）
		/// <summary>
		/// 単位変換(表示用)
		/// </summary>
		/// <param name="length">単位変更する数値</param>
		public static double UnitChange(double length)
		{
			double result;

			if (m_Unit == Unit.Inch)
			{
				// Example: 297 mm becomes 297 / 25.4, about 11.69 inch; in mm mode the value
				// passes through unchanged.
				result = length / INCH_CHANGE;
			}
			else
			{
				result = length;
			}

			return result;
		}
		#endregion

		#region UnitReChange（単位変換［保存］）
		/// <summary>
		/// 単位変換(保存用)
		/// </summary>
		/// <param name="length">単位変更する数値</param>
		public static double UnitReChange(double length)
		{
			double result;

			if (m_Unit == Unit.Inch)
			{
				// Inverse of UnitChange, so a displayed value converts back to the same
				// millimetres, e.g. 11.69 inch gives about 297 mm.
				result = length * INCH_CHANGE;
			}
			else
			{
				result = length;
			}

			return result;
		}
		#endregion

		#region GetDirPath（環境設定ファイルのフォルダ名を取得）
		/// <summary>
		/// 環境設定ファイルのフォルダ名を取得
		/// </summary>
		/// <returns>[XP/Vista/7/10] [ユーザ]\Application Data\[会社名]\[プラグイン名]\(存在していない場合でも 作成しない)</returns>
		private static string GetDirPath()
		{
			// Only builds the path. WriteEnvironment creates the folder when it is missing, while
			// ReadEnvironment just checks whether the file exists.
			string strDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
							+ "\\" + Properties.Resources.IDS_COMPANY_NAME + "\\" + Properties.Resources.IDS_PLUGIN_NAME + "\\";
			return strDir;
		}
		#endregion

		#region GetFileName（環境設定ファイル名を取得）
		/// <summary>
		/// 環境設定ファイル名を取得
		/// </summary>
		/// <returns>[XMLファイル名]</returns>
		private static string GetFileName()
		{
			return Properties.Resources.IDS_FILENAME_ENVIRONMENTSETTING;
		}
		#endregion

		#region AutoRotate（自動回転変更）
		/// <summary>
		/// 自動回転変更
		/// </summary>
		public static bool AutoRotate
		{
			get
			{
				return m_bAutoRotate;
			}
			set
			{
				m_bAutoRotate = value;
			}
		}
		#endregion

		#region HH10C（HH10C互換モード）
		/// <summary>
		/// HH10C互換モード
		/// </summary>
		public static bool HH10C
		{
			get
			{
				return m_bHH10C;
			}
		}
		#endregion

		#region PrintPreview（印刷プレビューモード）
		/// <summary>
		/// 印刷プレビューモード
		/// </summary>
		public static bool PrintPreview
		{
			get
			{
				return m_bPrintPreview;
			}
		}
		#endregion
		
		#region ForcePrint（強制印刷モード）
		/// <summary>
		/// 強制印刷モード
		/// </summary>
		public static bool ForcePrint
		{
			get
			{
				return m_bForcePrint;
			}
		}
		#endregion

		#region PrintEventLog (イベントログ出力モード)
		/// <summary>
		/// イベントログ出力モード
		/// </summary>
		public static bool PrintEventLog
		{
			get
			{
				return m_bPrintEventLog;
			}
		}
		#endregion

		#region HddEnable (HDDデバイスを有効にする)
		/// <summary>
		/// HDDデバイスを有効にする
		/// </summary>
		public static bool HddEnable
		{
			get
			{
				return m_bHddEnable;
			}
		}
		#endregion

		#region PrintWaitTime（印刷完了通知ウエイトタイム）
		/// <summary>
		/// 印刷完了通知ウエイトタイム
		/// </summary>
		public static int PrintWaitTime
		{
			get
			{
				return m_nPrintWaitTime;
			}
		}
		#endregion

		#region WriteEnvironment（環境設定をファイルに書き出す）
		/// <summary>
		/// 環境設定をファイルに書き出す
		/// </summary>
		/// <returns>書き出しに成功したかどうか</returns>
		public static bool WriteEnvironment()
		{
			bool bResult = false;
			string strDir = GetDirPath();
			// A folder that cannot be created makes the write return false before any XML is
			// built.
			if (!Directory.Exists(strDir))
			{
				try
				{
					Directory.CreateDirectory(strDir);
				}
				catch
				{
					return bResult;
				}
			}
			string strPath = strDir + GetFileName();
			try
			{
				// Any exception while building or saving the XML is swallowed, and the method then
				// returns false.
				XmlManager xmlWrite = new XmlManager();

				// XML宣言の生成
				xmlWrite.CreateXmlDecl();

				// ルートノードを生成
				xmlWrite.CreateRootNode("environment_setting");

				// バージョンの書き込み
				xmlWrite.CreateText("Version", FORMAT_VERSION.ToString("F1"));

                // 単位系の書き込み

                string strUnit = "";

                // Any unit other than Mm is written as "inch", which is the only text
                // ReadEnvironment maps to inch.
                if (EnvironmentManager.MmInchUnit == Unit.Mm)
                {
                    strUnit = "mm";
                }
                else
                {
                    strUnit = "inch";
                }

                xmlWrite.CreateText("Length", strUnit);

           		// 自動回転の書き込み
                string strAutoRotate = m_bAutoRotate ? "on" : "off";
                // ReadEnvironment treats only "off" as disabled, so this pair round-trips, and any
                // other stored text reads back as on.
                xmlWrite.CreateText("AutoRotate", strAutoRotate);

				// 印刷完了通知ウエイトタイムの書き込み
				string strPrintWaitTime = m_nPrintWaitTime.ToString();
				xmlWrite.CreateText("PrintWaitTime", strPrintWaitTime);

				// HH-10C互換モードの書き込み
				if (m_bHH10C)
				{
					// Mode flags are written only when true. A flag missing from the file is
					// simply not switched on when it is read back.
					xmlWrite.CreateText("HH10C_ENABLE", "TRUE");
				}
				// 印刷プレビューモードの書き込み
				if (m_bPrintPreview)
				{
					xmlWrite.CreateText("PRINT_PREVIEW", "TRUE");
				}
				// 強制印刷モードの書き込み
				if (m_bForcePrint)
				{
					xmlWrite.CreateText("FORCE_PRINT", "TRUE");
				}
				// イベントログ出力モードの書き込み
				if (m_bPrintEventLog)
				{
					xmlWrite.CreateText("PRINT_EVENT_LOG", "TRUE");
				}
				// HDDデバイスを有効
				if (m_bHddEnable)
				{
					xmlWrite.CreateText("HDD_ENABLE", "TRUE");
				}

				// XMLファイルを文字コード指定して保存する
				bResult = xmlWrite.SaveXml(strPath);
				
			}
			catch
			{
			}
			return bResult;

		}
		#endregion

		#region ReadEnvironment（環境設定をファイルから読み込む）
		/// <summary>
		/// 環境設定をファイルから読み込む
		/// </summary>
		public static void ReadEnvironment()
		{
			string strDir = GetDirPath();
			string strPath = strDir + GetFileName();
			// Reading starts from the defaults, so a missing file resets the unit, auto-rotate and
			// wait time to mm, on and 3 seconds. A failure part way keeps whatever was already
			// read into these locals.
			Unit unit = Unit.Mm;				// 単位
			bool bAutoRotate = true;			// 自動回転
			int nPrintWaitTime = 3;             // 印刷完了通知ウエイトタイム

			if (File.Exists(strPath))
			{
				try
				{
					XmlManager xmlRead = new XmlManager();
					xmlRead.LoadXml(strPath);

					// 単位系の読み込み

					// inch単位系
                    string strUnit = xmlRead.ReadXml("Length");

                    if (strUnit == "inch")
                    {
                        unit = EnvironmentManager.Unit.Inch;
                    }

					// 自動回転の読み込み
                    string strAutoRotate = xmlRead.ReadXml("AutoRotate");

                    if (strAutoRotate == "off")
                    {
                        bAutoRotate = false;
                    }

					// 印刷完了通知ウエイトタイムの読み込み
					string strPrintWaitTime = xmlRead.ReadXml("PrintWaitTime");
                    // TryParse leaves 0 on failure, so 3 is restored explicitly. The value is then
                    // clamped: 500 becomes 180, and -5 becomes 0.
                    if (!int.TryParse(strPrintWaitTime, out nPrintWaitTime))
                    {
						nPrintWaitTime = 3;
                    }
                    if (nPrintWaitTime > 180)
					{
						nPrintWaitTime = 180;
					}
					else if (nPrintWaitTime < 0)
					{
						nPrintWaitTime = 0;
					}

					// HH-10C互換モードの読み込み
					if (xmlRead.ReadXml("HH10C_ENABLE") == "TRUE")
					{
						// Each flag needs the exact text "TRUE"; any other text leaves the flag as
						// it was.
						m_bHH10C = true;
					}
					// 印刷プレビューモードの読み込み
					if (xmlRead.ReadXml("PRINT_PREVIEW") == "TRUE")
					{
						m_bPrintPreview = true;
					}
					// 強制印刷モードの読み込み
					if (xmlRead.ReadXml("FORCE_PRINT") == "TRUE")
					{
						m_bForcePrint = true;
					}
					// イベントログ出力モードの読み込み
					if (xmlRead.ReadXml("PRINT_EVENT_LOG") == "TRUE")
					{
						m_bPrintEventLog = true;
					}
					// HDDデバイスを有効
					if (xmlRead.ReadXml("HDD_ENABLE") == "TRUE")
					{
						m_bHddEnable = true;
					}
				}
				catch
				{
				}
			}
			// The three values are committed after the try block, so they apply whether or not the
			// file was read successfully.
			m_Unit = unit;
			m_bAutoRotate = bAutoRotate;
			m_nPrintWaitTime = nPrintWaitTime;
		}
		#endregion
	}
}
