/*
 * Collects the settings for a new sheet of roll paper and passes them to the OfficeApp. The user
 * picks an orientation, a roll width gathered from the supported printers, and a length set
 * through a linked TrackBar and NumericUpDown, with the Preview image redrawn after each change.
 * m_RollWidth, set from the combo selection, drives the length limits. The TrackBar holds the
 * length as ten times the NumericUpDown value, and each control's handler writes the other so the
 * two stay in step. Load has to run first because it creates m_Pv, which DrawPreview uses; on OK
 * the length is converted back, ScaleChange fits both sides to the document's limits, and
 * CreateNewPaper is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace SolneTro
{
	/// <summary>
	/// CreateNewPaperDlg の概要の説明です。
	/// </summary>
	internal partial class CreateNewPaperDlg : System.Windows.Forms.Form
	{
		#region 変数定義
		//文書アプリケーションインターフェース
		private OfficeApp m_OfficeApp;

		//プレビュー
		private Preview m_Pv;

		//ロール幅
		private int m_RollWidth;

		//プリンタの最大出力長さ
		private int m_nPrinterMaxLength;

		//データマネージャーのインスタンス
		private PlugInDataManager m_DataManager;

		//ドライバTDIのインスタンス
		private DrvSpecIF m_DrvSpec;
		#endregion


        #region コンストラクタ


		//ロール幅とロール名の対応（ロール幅の降順）
		private SortedDictionary<int, string> m_RollSizeHash 
				= new SortedDictionary<int, string>(new ReverseIntegerComparer());

		public CreateNewPaperDlg( OfficeApp app )
		{
			// The data manager and its DrvSpec are taken once here, before the controls exist.
			// InitPaperWidthComboBox later reads this same DrvSpec reference after each
			// ActivePrinter change.
			m_OfficeApp = app;
			m_DataManager = PlugInDataManager.SingletonPlugInDataManager;
			m_DrvSpec = PlugInDataManager.SingletonPlugInDataManager.DrvSpec;
			InitializeComponent();
		}
		
		#endregion
		

		#region イベント
		/// <summary>
		/// フォームロード イベント
		/// </summary>
		private void CreateNewPaperDlg_Load(object sender, EventArgs e)
		{
			// Preview設定
			int nWidth = (PreviewPictureBox.Width < PreviewPictureBox.Height) 
								? PreviewPictureBox.Width : PreviewPictureBox.Height;
			// The preview is square, sized to the smaller side of the picture box (280 x 280 gives
			// 280). It is created here rather than in the constructor, so any handler that calls
			// DrawPreview depends on Load having run. The form's Dispose also releases it.
			m_Pv = new Preview(nWidth, nWidth);

			// 各ラベル、コントロール表示設定
			InitLabel();

			//他画像読み込み
			VerticalIamgePictureBox.Image = Properties.Resources.IDB_ABCTate;
			HorizonImagePictureBox.Image = Properties.Resources.IDB_ABCYoko;

			//ラジオボタンチェック
			HorizonRadioButton.Checked = true;

			//プレビュー用画像
			m_Pv.RollBmp = Properties.Resources.IDB_CreateNewPaperYokoRoll;

			// プリンタ最大長さ取得
			GetPrinterMaxLength();

			// 幅コンボボックス初期化
			InitPaperWidthComboBox();
			
			// プレビュー描画
			DrawPreview();
		
		}

		/// <summary>
		/// OKボタンクリックイベント
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			//確認メッセージの取得＆表示
			string strConfirmMsg = Properties.Resources.IDS_CREATE_NEWPAPER;
			// The argument order (combo text, then three resource captions) has to match the
			// placeholders in IDS_CREATE_NEWPAPER.
			string msg = string.Format(strConfirmMsg,
										PaperWidthSelectComboBox.Text,
										Properties.Resources.IDS_CAPTION_PRINT_BUTTON,
										Properties.Resources.IDS_LABEL_LAYOUT,
										Properties.Resources.IDS_LAYOUT_ROLL);
			// This message is informational only. It has a single OK button, so creation always
			// goes ahead once it is closed.
			MessageBox.Show( msg,
							 Properties.Resources.IDS_CAPTION_NEW_PAPER_BUTTON,
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Information );

			//設定から来る値はmmに変更したものを使う
			int nPaperWidth = m_RollWidth;
			// The displayed length is converted back and scaled by ten with rounding, matching the
			// TrackBar scale. For example, a UnitReChange result of 123.4 becomes (int)(1234.5) =
			// 1234.
			int	nPaperLength = (int)(EnvironmentManager.UnitReChange((double)PaperLengthUpDown.Value) * 10.0 + 0.5);

			//倍率の調整
			ScaleChange( ref nPaperWidth,
						 ref nPaperLength,
						 VerticalRadioButton.Checked );

			//新規用紙作成
			if( VerticalRadioButton.Checked == true )
			{				
				// For a vertical sheet the roll width goes first and the length second.
				m_OfficeApp.CreateNewPaper( nPaperWidth,
											nPaperLength,
											VerticalRadioButton.Checked );
			}
			else
			{
				// For a horizontal sheet the two values are passed in swapped order. ScaleChange's
				// swapped borders for this case follow the same order.
				m_OfficeApp.CreateNewPaper( nPaperLength,
											nPaperWidth,
											VerticalRadioButton.Checked );
			}

			//終わったら破棄
			m_Pv.Dispose();
		}
		
		/// <summary>
		/// Cancelボタンクリックイベント
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			//終わったら破棄
			m_Pv.Dispose();
		}

		/// <summary>
		/// 用紙プレビューにて使用する縦・横ラジオボタンのチェックでイベント。
		/// </summary>
		private void VerticalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// The TrackBar range does not depend on orientation, but re-initialising it resets the
			// length to the roll width. Switching orientation therefore starts again from a square
			// sheet.
			InitPaperLengthTrackBar();

			//縦を選択した場合	
			if( VerticalRadioButton.Checked == true )
			{
				// A different roll bitmap is used for each orientation, so the preview matches the
				// radio choice.
				m_Pv.RollBmp = Properties.Resources.IDB_CreateNewPaperTateRoll;
			}
			else
			{
				m_Pv.RollBmp = Properties.Resources.IDB_CreateNewPaperYokoRoll;
			}

			// プレビュー再描画
			DrawPreview();
		}

		/// <summary>
		/// 用紙プレビューにて使用する用紙用紙幅のコンボボックスでイベント。
		/// </summary>
		private void PaperWidthSelectComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// コンボボックスで選択されたロール名に対応するロール幅をm_RollWidthに格納
			foreach (int nRollWidth in m_RollSizeHash.Keys)
			{
				// The dictionary is keyed by width, so the name is found by scanning. If no name
				// matches, m_RollWidth keeps its previous value.
				if (m_RollSizeHash[nRollWidth] == PaperWidthSelectComboBox.Text)
				{
					m_RollWidth = nRollWidth;
					break;
				}
			}

			// 用紙長さトラックバー再描画
			InitPaperLengthTrackBar();
			DrawPreview();
		}

		/// <summary>
		/// 用紙プレビューにて使用する用紙用紙長さのトラックバーのスクロールのイベント。
		/// </summary>
		private void PaperLengthTarckBar_Scroll(object sender, System.EventArgs e)
		{
			//用紙長さの数値を再セットし、表示を変更。
			try
			{
				// Values outside the NumericUpDown range throw and are ignored. Setting Value
				// raises ValueChanged, which writes the TrackBar back and draws once more.
				PaperLengthUpDown.Value = (decimal)PaperLengthTarckBar.Value / 10;
			}
			catch
			{
			}
			DrawPreview();
		}

        #region 用紙長さ UPボタン、DOWNボタン
		/// <summary>
		/// 用紙プレビューにて使用するトラックバーのUPボタンのクリックイベント。
		/// </summary>
		private void TrackBarUpButton_Click(object sender, System.EventArgs e)
		{
			// The step is a tenth of the range, rounded. For example, Minimum 1000 and Maximum
			// 5000 give a step of 400, so ten clicks cover the whole range and the last click
			// clamps to Maximum.
			try
			{
				//10回移動で最大で長さになるように
				int nSub = (int)((PaperLengthTarckBar.Maximum - PaperLengthTarckBar.Minimum) / 10.0 + 0.5);

				//もし上限を超えるようなら上限にセットする。
				if (PaperLengthTarckBar.Maximum < PaperLengthTarckBar.Value + nSub)
				{
					PaperLengthTarckBar.Value = PaperLengthTarckBar.Maximum;
				}
					//通常はnSubに格納された量だけ加算していく
				else
				{
					PaperLengthTarckBar.Value += nSub;
				}
				// This assignment also raises PaperLengthUpDown_ValueChanged, which sets the same
				// TrackBar value again.
				PaperLengthUpDown.Value = (decimal)PaperLengthTarckBar.Value / 10;
			}
			catch
			{}
			// プレビュー再描画
			DrawPreview();
		}

		/// <summary>
		/// 用紙プレビューにて使用するトラックバーのDOWNボタンのクリックイベント。
		/// </summary>
		private void TrackBarDownButton_Click(object sender, EventArgs e)
		{
			// This mirrors the UP button: the same rounded tenth-of-range step, clamped at Minimum
			// instead of Maximum.
			try
			{
				//10回移動で最大で長さになるように
				int nSub = (int)((PaperLengthTarckBar.Maximum - PaperLengthTarckBar.Minimum) / 10.0 + 0.5);

				//もし下限を下回るようなら下限にセットする
				if (PaperLengthTarckBar.Minimum > PaperLengthTarckBar.Value - nSub)
				{
					PaperLengthTarckBar.Value = PaperLengthTarckBar.Minimum;
				}
					//通常は定められた量だけ引いていく。
				else
				{
					PaperLengthTarckBar.Value -= nSub;
				}
				PaperLengthUpDown.Value = (decimal)PaperLengthTarckBar.Value / 10;
			}
			catch
			{}
			DrawPreview();
		}
        #endregion

        #region 用紙長さ　ボックス


		/// <summary>
		/// 用紙プレビューにて使用する用紙用紙長さの数値ボックスの変化のイベント。
		/// </summary>
		private void PaperLengthUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The decimal-to-int cast truncates, so the 0.5 rounds the value: 123.4 gives
				// 1234. A result outside the TrackBar range throws and is swallowed, leaving the
				// TrackBar where it was.
				PaperLengthTarckBar.Value = (int)(PaperLengthUpDown.Value * 10 + 0.5m);
			}
			catch { }
			DrawPreview();
		}

		/// <summary>
		/// 用紙プレビューにて使用する用紙用紙長さの数値ボックスの離脱イベント。
		/// </summary>
		private void PaperLengthUpDown_Leave(object sender, System.EventArgs e)
		{
			//IMEの関係でテキストボックスの値が入力後にリセットされてしまう時があるため
			if (PaperLengthUpDown.Text.Length == 0)
			{
				// Refilling the empty text from Value keeps the box showing the number that is
				// actually held.
				PaperLengthUpDown.Text = PaperLengthUpDown.Value.ToString();
			}
		}

		/// <summary>
		/// 用紙長さの数値キー送信イベント。
		/// </summary>
		private void PaperLengthUpDown_KeyPress(object sender, KeyPressEventArgs e)
		{
			//BackSpaceが押されたときには、以下の処理を無効としエラーにならないようにする 
			if	(e.KeyChar == (char)Keys.Back) { return; }
			// The checks below look at the text as it is before this key is applied, together with
			// the caret position in the inner TextBox.
			string strDec = null;
			char sepChar = '.';
			try {
				//PCのデフォルトロケールの小数点を取得する
				strDec = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				// Only the first character of the culture's separator is compared with the key.
				// strDec, the full separator, is used to search the text.
				sepChar = strDec[0];
			}
			catch
			{
				e.Handled = true;
				return;
			}

			//数値や小数点以外の場合には、例外とする
			if (e.KeyChar != sepChar && (e.KeyChar < '0' || '9' < e.KeyChar)) {
				e.Handled = true;
				return;
			}

            // 現状テキストボックス内容取得
            string strTbCnt = PaperLengthUpDown.Text;

 			// 現状テキストボックスに小数点が既に存在するにもかかわらず小数点が入力された場合、例外とする
            if (strTbCnt.Contains(strDec) && e.KeyChar == sepChar)
			{
				e.Handled = true;
				return;
			}

			// 現状テキストボックスの小数点位置取得
            int nSepIdx = strTbCnt.IndexOf(strDec);

            //小数点位置が分らない場合は、小数点入力未と判定
            if (nSepIdx == -1) { nSepIdx = strTbCnt.Length; }

			// 現状テキストボックスのカーソル位置取得
			int nCursorPos = nSepIdx;
			try
			{
				// The editable part of a NumericUpDown is a child TextBox, and its SelectionStart
				// gives the caret. If none is found, the caret is taken to be at the separator
				// position.
				foreach (Control child in PaperLengthUpDown.Controls)
				{
					if (child is TextBox)
					{
						TextBox box = child as TextBox;
						nCursorPos = box.SelectionStart;
					}
				}
			}
			catch
			{}

            //もし、入力値が‘0’かつ先頭だった場合、受付けない
            if (e.KeyChar == '0')
            {
                // A zero is refused only at the very start, so "10" can be typed but "01" cannot.
                if( nCursorPos == 0 )
                {
                    e.Handled = true;
                    return;
                }
            }
                //もし、入力値が‘小数点’かつ先頭か末尾・末尾の一つ前以外だった場合、受付けない
            else if( e.KeyChar == sepChar ) 
            {
                // A separator is accepted only at the end or one position before it. For "123"
                // that means caret 3 or 2, giving "123." or "12.3".
                if ((nCursorPos == 0) || (nCursorPos != strTbCnt.Length && nCursorPos != (strTbCnt.Length - 1)))
                {
                    e.Handled = true;
                    return;
                }
            }

            //小数第一位が入力済みで、小数第一位の後に入力された場合、受付けない
            if (strTbCnt.Length - (nSepIdx + 1) >= 1)
            {
                // Once a fractional digit exists, typing at the end or just before it is refused.
                // For "12.3" (separator at 2, length 4), caret 4 or 3 is rejected, which keeps one
                // decimal place.
                if (nCursorPos == strTbCnt.Length || nCursorPos == (strTbCnt.Length - 1) )
                {
                    e.Handled = true;
                    return;
                }
            }

			//整数部の桁数の判定、桁数オーバーの場合は受付けない
			if (nSepIdx > 5) { e.Handled = true; return; }
			// The integer part is limited to five digits. With five, a digit is taken only right after
			// a trailing separator ("12345." + digit), and a separator only at the end or one before it.
			if (nSepIdx == 5)
			{
				bool isAccept = false;
				// Without a separator, "12345" has length 5, so no digit is accepted and a sixth
				// integer digit cannot be typed.
				if (e.KeyChar != sepChar && strTbCnt.Length == 6 && nCursorPos == strTbCnt.Length) {
					isAccept = true;
				}
				if (e.KeyChar == sepChar && 0 < nCursorPos && 
					(nCursorPos == strTbCnt.Length || nCursorPos == (strTbCnt.Length - 1))) 
				{
					isAccept = true;
				}
				if (!isAccept) { e.Handled = true; };
			}
        }
		#endregion

		#endregion

		#region 独自処理

		/// <summary>
		/// ドライバの印刷最大領域でプリンタの最大出力長さを取得
		/// </summary>
		private void GetPrinterMaxLength()
		{
			// The value is kept once it is nonzero. Calls made inside InitPaperWidthComboBox's
			// printer loop leave it unchanged after the first nonzero result.
			if (m_nPrinterMaxLength == 0)
			{
				int nDmy;
				// Only the third out value, the maximum length, is used; the other three share one
				// discarded variable.
				m_DrvSpec.GetUserDefinedPaperSizeRange(out  nDmy, out  nDmy, out  m_nPrinterMaxLength, out  nDmy);
				// The length is capped at 150000, in the same units as m_RollWidth, since it is
				// later compared with values derived from it.
				if (m_nPrinterMaxLength > 150000) { m_nPrinterMaxLength = 150000; }
			}
		}

		/// <summary>
		/// 各コントロール表示設定
		/// </summary>
		private void InitLabel()
		{
			// Title
			Text = Properties.Resources.IDS_CAPTION_NEW_PAPER_BUTTON;
			// 用紙向きフレーム
			PaperOrientationLabel.Text = Properties.Resources.IDS_LABEL_PAPER_ORIENTATION;
			HorizonRadioButton.Text = Properties.Resources.IDS_CAPTION_HORIZON_RADIO;
			VerticalRadioButton.Text = Properties.Resources.IDS_CAPTION_VERTICAL_RADIO;
			HorizonDiscriptionLabel.Text = Properties.Resources.IDS_LABEL_HORISON_DISCRIPTION;
			VerticalDiscriptionLabel.Text = Properties.Resources.IDS_LABEL_VERTICAL_DISCRIPTION;

			// 用紙サイズフレーム
			PaperSizeLabel.Text = Properties.Resources.IDS_LABEL_PAPER_SIZE;
			RollPaperWidthLabel.Text = Properties.Resources.IDS_LABEL_ROLL_PAPER_WIDTH;
			LengthLabel.Text = Properties.Resources.IDS_LABEL_PAPER_LENGTH;
			PaperLengthUnitLabel.Text = MmInchLabel();

			// OK CANCELボタン
			OKButton.Text = Properties.Resources.IDS_CAPTION_OK;
			CloseButton.Text = Properties.Resources.IDS_CAPTION_CANCEL;
		}

		/// <summary>
		/// 用紙幅コンボボックス初期化
		/// </summary>
		private void InitPaperWidthComboBox()
		{
			//処理前のドライバを保存
			string strBeforePrinter = m_DataManager.ActivePrinter;
			// Remove followed by Insert(0) moves the active printer to the head of the collection
			// without duplicating it.
			string strActivePrinter = m_OfficeApp.GetActivePrinter();

			//現在アクティブのプリンタがサポートに入っているか確認
			StringCollection ScPlgInSupportPrinters = m_DataManager.PlugInSupportPrinters;
			if (ScPlgInSupportPrinters.Contains(strActivePrinter))
			{
				//先頭に現在アクティブのプリンタを入れる
				ScPlgInSupportPrinters.Remove(strActivePrinter);
				ScPlgInSupportPrinters.Insert(0, strActivePrinter);
				m_DataManager.ActivePrinter = strActivePrinter;
			}

			int nCurrRollWidth = 0;
			// The out parameter of ToRollSizeName returns a width. Here it is the width of the
			// default roll, later matched within 15 to pick the default name.
			m_DrvSpec.ToRollSizeName(PlugInDataManager.DefaultRollPaperWidthId, out nCurrRollWidth);
			string sDefaultRollName = "";
			//サポートドライバの数回す
			foreach (string psDriver in m_DataManager.PlugInSupportPrinters)
			{
				//ドライバ変更して最大の印刷領域を取得
				m_DataManager.ActivePrinter = psDriver;
				GetPrinterMaxLength();
				//現在アクティブなプリンタのロールを登録
				foreach (string rollSizeName in m_DrvSpec.RollSizeList)
				{
					int nRollWidth = 0;
					// Each name is turned into an ID and back to get its width. Names whose width
					// comes back as 0 are skipped.
					m_DrvSpec.ToRollSizeName(m_DrvSpec.ToRollSizeID(rollSizeName), out nRollWidth);
					if (nRollWidth != 0)
					{	//ドライバから来る値に余白分を加算する
						nRollWidth += PlugInDataManager.ROLL_EDGE;
						//登録済みデータに誤差±15以内のものがあれば同一とみなし、
						//より小さい値で登録し直す。
						bool isSame = false;
						foreach (int key in m_RollSizeHash.Keys)
						{
							// Widths within 14 of an existing key count as the same roll. The
							// smaller width is kept with the name first registered. For example,
							// an existing 620 and a new 610 (difference 10) leave 610 mapped to
							// the old name.
							if (Math.Abs(nRollWidth - key) < 15)
							{
								isSame = true;
								if (key > nRollWidth)
								{
									//元あったデータを消して小さい値で登録し直す
									string sBuff = m_RollSizeHash[key];
									m_RollSizeHash.Remove(key);
									m_RollSizeHash.Add(nRollWidth, sBuff);
								}
								break;
							}
						}
						//登録
						if (!isSame)
						{
							m_RollSizeHash.Add(nRollWidth, rollSizeName);
							// The default name is set only when a new entry is added. A default
							// width that merges into an existing entry leaves sDefaultRollName
							// unchanged.
							if (Math.Abs(nCurrRollWidth + PlugInDataManager.ROLL_EDGE - nRollWidth) < 15) { sDefaultRollName = rollSizeName; }
						}

					}
				}
			}
			// Items are added in the order of the comparer the dictionary was built with.
			foreach (string rollSizeName in m_RollSizeHash.Values)
			{
				PaperWidthSelectComboBox.Items.Add(rollSizeName);
			}
			// On a DropDownList, setting Text selects the matching item, which raises
			// SelectedIndexChanged and sets m_RollWidth. When nothing matches, Text stays empty
			// and the check below picks the first item.
			PaperWidthSelectComboBox.Text = sDefaultRollName;

			//選択しているロールが見つからなかったらコンボの先頭を選択
			if (PaperWidthSelectComboBox.Items.Count > 0 && PaperWidthSelectComboBox.Text.Length == 0)
			{
				PaperWidthSelectComboBox.SelectedIndex = 0;
			}

			//ドライバを保存しておいたものにもどしておく
			m_DataManager.ActivePrinter = strBeforePrinter;
		}

		/// <summary>
		/// 用紙長さトラックバー初期化
		/// </summary>
		private void InitPaperLengthTrackBar()
		{
			//文書から値が来てない場合は初期化できないので処理を終了する。
			if (m_OfficeApp.MaxLength == 0 || m_OfficeApp.MinWidth == 0 || m_OfficeApp.MinLength == 0)
			{
				// A zero in any of these values would make the divisions below undefined.
				// Returning keeps the TrackBar's previous limits.
				return;
			}

			//文書の用紙最大長さ/最小幅から文書での倍率を決める。
			double dMaxLengthPerMinWidth = m_OfficeApp.MaxLength / (double)m_OfficeApp.MinWidth;
			//文書の用紙最大長さ/最小長から文書での倍率を決める。
			double dMaxLengthPerMinLength = m_OfficeApp.MaxLength / (double)m_OfficeApp.MinLength;

			//用紙長さの最小値
			double dRollLengthMin;
			switch (m_OfficeApp.ApplicationType)
			{
				case OfficeApp.AppType.Word:
					// For Word the minimum is width × MinLength / MaxLength. For example, width
					// 600, MaxLength 5000 and MinLength 100 give 600 / 50 = 12 before unit
					// conversion.
					dRollLengthMin = EnvironmentManager.UnitChange(m_RollWidth / dMaxLengthPerMinLength);
					break;
				case OfficeApp.AppType.Excel:
				case OfficeApp.AppType.PowerPoint:
				default:
					dRollLengthMin = EnvironmentManager.UnitChange(m_RollWidth);
					break;

			}

			//用紙長さの最大値は選択した幅×倍率
			double dRollLengthMax = EnvironmentManager.UnitChange(m_RollWidth * dMaxLengthPerMinWidth);

			//最小値が文書の最小長さを下回る場合は最小長さにする
			if (dRollLengthMin < EnvironmentManager.UnitChange(m_OfficeApp.MinLength))
			{
				dRollLengthMin = EnvironmentManager.UnitChange(m_OfficeApp.MinLength);
			}

			//プリンタの最大出力長さから減らす量
			int nLengthMargin = 50;

			//inch定義では減らす量を変更する
			if (EnvironmentManager.MmInchUnit == EnvironmentManager.Unit.Inch)
			{
				// In inch mode a larger margin (75 instead of 50) is subtracted from the printer's
				// maximum.
				nLengthMargin = 75;
			}

			//	上限値を超えそうな場合は上限値に設定
			if (dRollLengthMax > EnvironmentManager.UnitChange(m_nPrinterMaxLength - nLengthMargin))
			{
				dRollLengthMax = EnvironmentManager.UnitChange(m_nPrinterMaxLength - nLengthMargin);
			}

			//トラックバー長さの最小値　最大値を設置
			PaperLengthTarckBar.Minimum = (int)(dRollLengthMin + 0.5);
			// Both limits are rounded to the nearest integer, because TrackBar bounds are
			// integers.
			PaperLengthTarckBar.Maximum = (int)(dRollLengthMax + 0.5);

			//値変更
			try
			{
				PaperLengthTarckBar.TickFrequency = 1;
				// The starting length equals the roll width. If that lies outside the new range,
				// the setter throws, and the catch leaves the value the TrackBar already had.
				PaperLengthTarckBar.Value = (int)(EnvironmentManager.UnitChange(m_RollWidth) + 0.5);
			}
			catch
			{
			}

			// UPDOWNボックス用数値
			InitPaperLengthUpDown();
		}

		/// <summary>
		/// 用紙長さボックス初期化
		/// </summary>
		private void InitPaperLengthUpDown()
		{
			try
			{
				// Changing the NumericUpDown limits can clamp its Value and raise ValueChanged,
				// which overwrites the TrackBar. The saved value is restored afterwards.
				int bufValue = PaperLengthTarckBar.Value;
				//トラックバーの値を元に用紙ボックスの最大・最小を決める
				PaperLengthUpDown.Minimum = (decimal)PaperLengthTarckBar.Minimum / 10;
				PaperLengthUpDown.Maximum = (decimal)PaperLengthTarckBar.Maximum / 10;

				//トラックバーの値を戻しておく
				PaperLengthTarckBar.Value = bufValue;
				//UPDOWNボックスに値入力
				PaperLengthUpDown.Value = (decimal)PaperLengthTarckBar.Value / 10;
			}
			catch
			{
			}

			// 用紙長さ下限、上限ラベル
			InitPaperLengthLimitLabel();
		}

		/// <summary>
		/// 用紙長さ下限、上限ラベル
		/// </summary>
		private void InitPaperLengthLimitLabel()
		{
			// With "F1" and the current culture, limits of 12 and 3000 show as "12.0 mm - 3000.0
			// mm".
			PaperLengthLimitLabel.Text = (((double)PaperLengthUpDown.Minimum).ToString("F1")) + " "
				+ MmInchLabel() + " - " + (((double)PaperLengthUpDown.Maximum).ToString("F1")) + " " + MmInchLabel();
		}

		/// <summary>
		/// 単位ラベル
		/// </summary>
		private static string MmInchLabel()
		{
			string sLabel = Properties.Resources.IDS_LABEL_MM;
			if (EnvironmentManager.MmInchUnit == EnvironmentManager.Unit.Inch)
			{
				sLabel = Properties.Resources.IDS_LABEL_INCH;
			}

			return sLabel;
		}

		/// <summary>
		/// プレビュー描画
		/// </summary>
		private void DrawPreview()
		{
			// 縦横状態 、用紙幅、用紙長さ取得
			bool bVertical = VerticalRadioButton.Checked;
			// The TrackBar value is converted back with rounding, in the same way as the length
			// OKButton_Click passes.
			int nPaperLength = (int)( EnvironmentManager.UnitReChange( PaperLengthTarckBar.Value ) + 0.5 );

			// The image now shown is disposed before the next one from m_Pv replaces it.
			if (PreviewPictureBox.Image != null) { PreviewPictureBox.Image.Dispose(); }

			// 画像描画
			PreviewPictureBox.Image = m_Pv.DrawPreviewForCreateNewPaper(bVertical, m_RollWidth, nPaperLength);
		}

		/// <summary>
		/// 倍率変更
		/// </summary>
		private void ScaleChange(  ref int nPaperWidth, ref int nPaperLength, bool bVertical )
		{
			//用紙幅か用紙長さが０な場合は、そもそもおかしいので処理中止
			if (nPaperWidth == 0 || nPaperLength == 0)
			{
				// A zero would make the ratio below undefined. dLatestScale is length / width and
				// keeps the aspect while one side is moved to a limit.
				return;
			}

			//現倍率を取る
			double dLatestScale = nPaperLength / (double)nPaperWidth;
			//縦横から用紙下限を設定
			int nBorderPaperWidth;
			// Lower borders are tested before the upper limit. For example, width 600, length 300
			// (scale 0.5) with borders 500 and 400: the length is below 400, so it becomes 400 and
			// the width becomes 400 / 0.5 = 800.
			int nBorderPaperLength;
			// A vertical sheet is passed to CreateNewPaper as width then length, so the document's
			// minimum width and length apply directly.
			if (bVertical)
			{
				nBorderPaperWidth = m_OfficeApp.MinWidth;
				nBorderPaperLength = m_OfficeApp.MinLength;
			}
			else
			{
				// A horizontal sheet is passed in swapped order, so the minimums are swapped to
				// match.
				nBorderPaperWidth = m_OfficeApp.MinLength;
				nBorderPaperLength = m_OfficeApp.MinWidth;
			}
			
			//用紙下限を一つでも下回る場合
			if (nPaperWidth < nBorderPaperWidth || nPaperLength < nBorderPaperLength)
			{
				//用紙幅のほうが値が小さいか等しい場合
				if (nPaperWidth <= nPaperLength)
				{
					//用紙幅値を＝アプリケーションから要求された最低限度に変更して
					nPaperWidth = nBorderPaperWidth;
					//縦横比は変えずに用紙長さの長さを変更する
					nPaperLength = (int)(nPaperWidth * dLatestScale + 0.5);
				}
				else
				{
					//用紙長さ値を＝アプリケーションから要求された最低限度に変更して
					nPaperLength = nBorderPaperLength;
					//縦横比は変えずに用紙幅の長さを変更する
					nPaperWidth = (int)(nPaperLength / dLatestScale + 0.5);
				}

			}
			//用紙上限を一つでも上回る場合
			else if (nPaperWidth > m_OfficeApp.MaxLength || nPaperLength > m_OfficeApp.MaxLength)
			{
				//用紙上限を超えないように調整する
				if (nPaperWidth >= nPaperLength)
				{
					// The longer or equal side is clipped. For example, with MaxLength 5000, width
					// 8000 and length 4000 (scale 0.5), the result is 5000 by 2500.
					nPaperWidth = m_OfficeApp.MaxLength;
					//縦横比は変えずに用紙長さの長さを変更する
					nPaperLength = (int)(nPaperWidth * dLatestScale + 0.5);
				}
				else
				{
					// For example, with MaxLength 5000, width 600 and length 6000 (scale 10), the
					// length becomes 5000 and the width 5000 / 10 = 500.
					nPaperLength = m_OfficeApp.MaxLength;
					//縦横比は変えずに用紙幅の長さを変更する
					nPaperWidth = (int)(nPaperLength / dLatestScale + 0.5);
				}
			}
		}

        #endregion
    }
}
