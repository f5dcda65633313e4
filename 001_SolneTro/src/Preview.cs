/*
 * Renders a preview of a document laid on roll paper, sized for a picture box of fixed size. Each
 * public draw call rebuilds a chain of member bitmaps: white virtual paper, a blue document block
 * carrying a letter that shows text direction, edge and optional cut lines, the roll image joined
 * to the paper, optional scissors, and size labels. Everything ends on a picture-box-sized canvas
 * that may be rotated. The roll and scissors images must be given through the setters first. This
 * instance owns and disposes the bitmaps it holds, and most steps swallow exceptions.
 */
#region Using
using System;
using System.Drawing;
using System.Drawing.Imaging;
#endregion

namespace SolneTro
{
	/// <summary>
	/// プレビュー描画クラス
	/// </summary>
	class Preview : IDisposable
	{
		/// <summary>
		/// Pixel strip kept free right of the paper. CreatePaperBmp subtracts it from the picture
		/// width, and the scissors are drawn starting at the paper's right edge inside it.
		/// </summary>
		private const int ROLL_LEAD = 46;							// ロールの引き代[pixel]
		private const int PEN_WIDTH = 2;							// ペンの太さ[pixel]
		/// <summary>
		/// Inset on every side of the document block unless borderless is requested; the block
		/// shrinks by twice this in each direction.
		/// </summary>
		private const int PAPER_EDGE = 8;							// プリンタの余白[pixel]
		private const string PREVIEW_STRING = "A";					// 表示文字列
		private const string PREVIEW_STRING_FONT = "Arial";			// 表示文字列のフォント
		private const int PAPER_SIZE_BMP_WIDTH = 80;				// 用紙サイズビットマップの幅[pixel]
		private const int PAPER_SIZE_BMP_HEIGHT = 20;				// 用紙サイズビットマップの高さ[pixel]
		private const int PAPER_SIZE_FONT = 8;						// 用紙サイズの文字列フォントサイズ

		private readonly int m_nPictWidth = 0;						// ピクチャーボックスの幅
		private readonly int m_nPictHeight = 0;						// ピクチャーボックスの高さ

		private Bitmap m_bmpPageSizeWidth = null;					// ページ幅サイズビットマップ
		private Bitmap m_bmpPageSizeHeight = null;					// ページ高さサイズビットマップ
		private Bitmap m_bmpVirtualPaper = null;					// 仮想用紙のビットマップ
		private Bitmap m_bmpDocument = null;						// 書類プレビューのビットマップ
		private Bitmap m_bmpConnect = null;						// 書類プレビューと仮想用紙をつなげたビットマップ
		/// <summary>
		/// Selects the portrait layout of the new-paper tool: the roll goes below the paper, the
		/// open edge moves, and the result is bottom-aligned. Only DrawPreviewForCreateNewPaper
		/// sets it, and it stays set for later calls on this instance.
		/// </summary>
		private bool m_bCreateNewPaperPortrait = false;			// 新規用紙作成画面用

		private Bitmap m_bmpRollToPict = null;						// ロールを表わしたビットマップ
		private Bitmap m_bmpScissors = null;						// ハサミを表わしたビットマップ

		#region Preview(コンストラクタ)
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="nPictWidth">ピクチャーボックスの幅</param>
		/// <param name="nPictHeight">ピクチャーボックスの高さ</param>
		public Preview(int nPictWidth, int nPictHeight)
		{
			m_nPictWidth = nPictWidth;
			m_nPictHeight = nPictHeight;
		}
		#endregion

		#region ロールを表わしたビットマップ
		/// <summary>
		/// ロールを表わしたビットマップ
		/// </summary>
		public Bitmap RollBmp
		{
			set
			{
				try
				{
					double width = m_nPictWidth;
					// Scales the roll image to the picture width, keeping its aspect ratio: a
					// 400x100 image in a 200-pixel box becomes 200x50. A new bitmap is stored
					// rather than the caller's, with black made transparent.
					double height = ((double)value.Height * m_nPictWidth) / value.Width;
					DisposeBitmap(ref m_bmpRollToPict);
					m_bmpRollToPict = new Bitmap(value, (int)(width + 0.5), (int)(height + 0.5));
					m_bmpRollToPict.MakeTransparent(Color.Black);
				}
				catch
				{
				}
			}
		}
		#endregion

		#region ハサミを表わしたビットマップ
		/// <summary>
		/// ハサミを表わしたビットマップ
		/// </summary>
		public Bitmap ScissorsBmp
		{
			set
			{
				DisposeBitmap(ref m_bmpScissors);
				// Unlike RollBmp, the caller's bitmap itself is stored and altered, so this
				// instance then owns it; a later set or Dispose disposes it.
				m_bmpScissors = value;
				m_bmpScissors.MakeTransparent(Color.Black);
			}
		}
		#endregion

		#region CreatePaperBmp(仮想用紙のビットマップを作成)
		/// <summary>
		/// 仮想用紙のビットマップを作成
		/// </summary>
		/// <param name="nWidth">仮想用紙の幅[0.1mm単位]</param>
		/// <param name="nLength">仮想用紙の長さ[0.1mm単位]</param>
		private void CreatePaperBmp(int nWidth, int nLength)
		{
			try
			{
				// Paper width is fixed by the picture box, and the length keeps the roll's
				// proportions. With a 200-pixel box and a 2000 (200 mm) roll, width is 154 px, and
				// a length of 3000 gives 3000*154/2000 = 231 px. The public callers reject a zero
				// width before this runs.
				double width = m_nPictWidth - ROLL_LEAD;
				double height = nLength * width / nWidth;
				DisposeBitmap(ref m_bmpVirtualPaper);
				m_bmpVirtualPaper = new Bitmap((int)(width + 0.5), (int)(height + 0.5));
				using (Graphics g = Graphics.FromImage(m_bmpVirtualPaper))
				{
					using (SolidBrush br = new SolidBrush(Color.FromArgb(255, 255, 255)))
					{
						g.FillRectangle(br, 0.0f, 0.0f, (float)width, (float)height);
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region CreateDocumentBmp(書類プレビューのビットマップを作成)
		/// <summary>
		/// 書類プレビューのビットマップを作成
		/// </summary>
		/// <param name="nWidth">文書の幅[pixel]</param>
		/// <param name="nLength">文書の高さ[pixel]</param>
		private void CreateDocumentBmp(int nWidth, int nLength)
		{
			try
			{
				DisposeBitmap(ref m_bmpDocument);
				// Non-positive sizes, as when the edge inset eats the whole width, leave
				// m_bmpDocument null; DrawString and ConnectBmpDocument then do nothing.
				if (nWidth <= 0 || nLength <= 0)
				{
					return;
				}
				m_bmpDocument = new Bitmap(nWidth, nLength);
				using (Graphics g = Graphics.FromImage(m_bmpDocument))
				{
					using (SolidBrush br = new SolidBrush(Color.FromArgb(131, 190, 232)))
					{
						g.FillRectangle(br, 0.0f, 0.0f, nWidth, nLength);
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region DrawEdge(エッジ部分を引く)
		/// <summary>
		/// エッジ部分を引く
		/// </summary>
		private void DrawEdge()
		{
			try
			{
				using (Graphics g = Graphics.FromImage(m_bmpVirtualPaper))
				{
					using (SolidBrush br = new SolidBrush(Color.FromArgb(185, 182, 182)))
					{
						using (Pen p = new Pen(br, 3.0f))
						{
							// Left and right sides are drawn, plus the bottom normally or the top
							// in portrait new-paper layout, leaving open the side that meets the
							// roll.
							g.DrawLine(p, 0, 0, 0, m_bmpVirtualPaper.Height - 1);
							g.DrawLine(p, m_bmpVirtualPaper.Width - 1, m_bmpVirtualPaper.Height - 1, m_bmpVirtualPaper.Width - 1, 0);
							if (!m_bCreateNewPaperPortrait)
							{
								g.DrawLine(p, 0, m_bmpVirtualPaper.Height - 1, m_bmpVirtualPaper.Width - 1, m_bmpVirtualPaper.Height - 1);
							}
							else
							{
								g.DrawLine(p, 0, 0, m_bmpVirtualPaper.Width - 1, 0);
							}
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region DrawCutLine(カット線を引く)
		/// <summary>
		/// カット線を引く
		/// </summary>
		private void DrawCutLine()
		{
			try
			{
				using (Graphics g = Graphics.FromImage(m_bmpVirtualPaper))
				{
					using (SolidBrush br = new SolidBrush(Color.Blue))
					{
						using (Pen p = new Pen(br, 5.0f))
						{
							p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
							// The dashed blue line along the top row marks the cut where paper
							// meets roll; only the print preview draws it, and only when cutting
							// is requested.
							g.DrawLine(p, 0, 0, m_bmpVirtualPaper.Width - 1, 0);
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region DrawString(記載する文字を書類プレビューに描画)
		/// <summary>
		/// 記載する文字を書類プレビューに描画
		/// </summary>
		/// <param name="eRotateType">外部アプリケーションの文字向き</param>
		private void DrawString(RotateFlipType eRotateType)
		{
			if (m_bmpDocument == null)
			{
				return;
			}

			int width;
			int fontSize;
			// The letter is drawn in a square as big as the block's shorter side, with a font a
			// third of that size, then rotated and centred along the longer side. Example: a
			// 61x215 block gives a 61-pixel square, font 20, drawn at (0, 107 - 30) = (0, 77).
			if (m_bmpDocument.Height >= m_bmpDocument.Width)
			{
				width = m_bmpDocument.Width;
				fontSize = m_bmpDocument.Width / 3;
			}
			else
			{
				width = m_bmpDocument.Height;
				fontSize = m_bmpDocument.Height / 3;
			}

			try
			{
				using (Bitmap bmpTemp = new Bitmap(width, width))
				{
					using (Graphics g = Graphics.FromImage(bmpTemp))
					{
						using (Font f = new Font(PREVIEW_STRING_FONT, fontSize))
						{
							using (StringFormat sf = new StringFormat())
							{
								sf.Alignment = StringAlignment.Center;
								sf.LineAlignment = StringAlignment.Center;
								RectangleF stringRect = new RectangleF(0.0f, 0.0f, bmpTemp.Width, bmpTemp.Height);
								g.DrawString(PREVIEW_STRING, f, Brushes.Black, stringRect, sf);
							}
						}
					}
					bmpTemp.RotateFlip(eRotateType);
					using (Graphics g = Graphics.FromImage(m_bmpDocument))
					{
						if (m_bmpDocument.Width >= m_bmpDocument.Height)
						{
							g.DrawImage(bmpTemp, new Point((m_bmpDocument.Width / 2) - (bmpTemp.Width / 2), 0));
						}
						else
						{
							g.DrawImage(bmpTemp, new Point(0, (m_bmpDocument.Height / 2) - (bmpTemp.Height / 2)));
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region  CreatePageSizeBmp(ページサイズビットマップを作成)
		/// <summary>
		/// ページサイズビットマップを作成
		/// </summary>
		/// <param name="nWidth">ページ幅[0.1mm単位]</param>
		/// <param name="nHeight">ページ高さ[0.1mm単位]</param>
		private void CreatePageSizeBmp(int nWidth, int nHeight)
		{
			DisposeBitmap(ref m_bmpPageSizeWidth);
			DisposeBitmap(ref m_bmpPageSizeHeight);
			m_bmpPageSizeWidth = CreatePageSizeBmp(nWidth);
			m_bmpPageSizeHeight = CreatePageSizeBmp(nHeight);
		}
		#endregion

		#region CreatePageSizeBmp(ページサイズビットマップを作成)
		/// <summary>
		/// ページサイズビットマップを作成
		/// </summary>
		/// <param name="nSize">サイズ[0.1mm単位]</param>
		private static Bitmap CreatePageSizeBmp(int nSize)
		{
			Bitmap bmp = null;
			try
			{
				// Sizes come in 0.1 mm, so 2100 becomes 210, shown as "210.0", or in inch mode
				// 210/25.4 shown as "8.3". A space and the unit label resource follow. On an
				// exception the result is null or a partly drawn bitmap.
				string strSize = EnvironmentManager.UnitChange((double)nSize / 10).ToString("F1");
				strSize = strSize + " ";
				if (EnvironmentManager.MmInchUnit == EnvironmentManager.Unit.Mm)
				{
					strSize = strSize + Properties.Resources.IDS_LABEL_MM;
				}
				else
				{
					strSize = strSize + Properties.Resources.IDS_LABEL_INCH;
				}
				bmp = new Bitmap(PAPER_SIZE_BMP_WIDTH, PAPER_SIZE_BMP_HEIGHT);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					using (SolidBrush solidWhite = new SolidBrush(Color.FromArgb(255, 255, 255)))
					{
						using (SolidBrush solidBlack = new SolidBrush(Color.FromArgb(0, 0, 0)))
						{
							using (Pen penBlack = new Pen(solidBlack, 1))
							{
								using (Font font = new Font(PREVIEW_STRING_FONT, PAPER_SIZE_FONT))
								{
									using (StringFormat sf = new StringFormat())
									{
										g.FillRectangle(solidWhite, 0, 0, bmp.Width - 1, bmp.Height - 1);
										g.DrawLine(penBlack, 0, 0, 0, bmp.Height - 1);
										g.DrawLine(penBlack, 0, 0, bmp.Width - 1, 0);
										g.DrawLine(penBlack, bmp.Width - 1, 0, bmp.Width - 1, bmp.Height - 1);
										g.DrawLine(penBlack, 0, bmp.Height - 1, bmp.Width - 1, bmp.Height - 1);
										// 中央に寄せる
										sf.Alignment = StringAlignment.Center;
										sf.LineAlignment = StringAlignment.Center;
										RectangleF stringRect = new RectangleF(0, 0, bmp.Width, bmp.Height);
										g.DrawString(strSize, font, System.Drawing.Brushes.Black, stringRect, sf);
									}
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			return bmp;
		}
		#endregion

		#region ConnectBmp(2ビットマップを連結)
		/// <summary>
		/// 2ビットマップを連結
		/// </summary>
		private void ConnectBmp()
		{
			double width = m_nPictWidth;
			// Both member bitmaps are read outside the try block, so RollBmp must be set and
			// CreatePaperBmp must have succeeded first. The result is always the picture width
			// wide: roll on top and paper below, or the reverse in portrait new-paper layout.
			double height = m_bmpRollToPict.Height + m_bmpVirtualPaper.Height;
			try
			{
				DisposeBitmap(ref m_bmpConnect);
				m_bmpConnect = new Bitmap((int)(width + 0.5), (int)(height + 0.5));
				using (Graphics g = Graphics.FromImage(m_bmpConnect))
				{
					if (!m_bCreateNewPaperPortrait)
					{
						g.DrawImage(m_bmpRollToPict, new Point(0, 0));
						g.DrawImage(m_bmpVirtualPaper, new Point(0, m_bmpRollToPict.Height));
					}
					else
					{
						g.DrawImage(m_bmpRollToPict, new Point(0, m_bmpVirtualPaper.Height));
						g.DrawImage(m_bmpVirtualPaper, new Point(0, 0));
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region ConnectBmpDocument(書類プレビューを仮想用紙に配置)
		/// <summary>
		/// 書類プレビューを仮想用紙に配置
		/// </summary>
		/// <param name="nEdge">エッジの幅[pixel]</param>
		private void ConnectBmpDocument(int nEdge)
		{
			if (m_bmpDocument == null)
			{
				return;
			}
			try
			{
				using (Graphics g = Graphics.FromImage(m_bmpVirtualPaper))
				{
					// Right-aligns the block with nEdge pixels of margin at the top and right. On
					// 154-pixel paper, a 61-pixel block with edge 8 lands at (85, 8).
					g.DrawImage(m_bmpDocument, new Point(m_bmpVirtualPaper.Width - m_bmpDocument.Width - nEdge, nEdge));
				}
			}
			catch
			{
			}
		}
		#endregion

		#region ConnectBmpForScissors(ハサミを取り付ける)
		/// <summary>
		/// ハサミを取り付ける
		/// </summary>
		private void ConnectBmpForScissors()
		{
			try
			{
				using (Graphics g = Graphics.FromImage(m_bmpConnect))
				{
					// Places the scissors just right of the paper, inside the roll-lead strip,
					// vertically centred on the line where roll image and paper meet.
					g.DrawImage(m_bmpScissors, new Point(m_bmpVirtualPaper.Width, m_bmpRollToPict.Height - m_bmpScissors.Height / 2));
				}
			}
			catch
			{
			}
		}
		#endregion

		#region ResizeBmp(プレビュー用ビットマップの大きさ調整)
		/// <summary>
		/// プレビュー用ビットマップの大きさ調整
		/// </summary>
		private Bitmap ResizeBmp()
		{
			Bitmap bmp = null;
			try
			{
				// Scales the joined image to the picture height, using the same factor on both
				// axes. At 400 high in a 300 box the factor is 0.75, so 200 wide becomes 150. When
				// it already fits, the member m_bmpConnect itself is returned, not a copy.
				if (m_bmpConnect.Height > m_nPictHeight)
				{
					double dScale = (double)m_nPictHeight / m_bmpConnect.Height;
					bmp = new Bitmap(m_bmpConnect, (int)(m_nPictWidth * dScale + 0.5), m_nPictHeight);
				}
				else
				{
					bmp = m_bmpConnect;
				}
			}
			catch
			{
			}
			return bmp;
		}
		#endregion

		#region ConnectBmpForPictureBox(ピクチャーボックスに表示するビットマップのサイズにして、ページサイズビットマップ連結)
		/// <summary>
		/// ピクチャーボックスに表示するビットマップのサイズにして、
		/// ページサイズビットマップを連結
		/// </summary>
		/// <param name="bmp">用紙プレビュー</param>
		/// <param name="eRotateType">外部アプリケーションの文字向き</param>
		private Bitmap ConnectBmpForPictureBox(Bitmap bmp, RotateFlipType eRotateType)
		{
			if (bmp == null)
			{
				return null;
			}
			Bitmap bmpTemp = null;
			try
			{
				// The canvas is exactly the picture-box size. The preview is centred horizontally,
				// top-aligned (bottom-aligned in portrait new-paper layout), and the whole canvas
				// is rotated before the labels are placed.
				bmpTemp = new Bitmap(m_nPictWidth, m_nPictHeight);
				using (Graphics g = Graphics.FromImage(bmpTemp))
				{
					if (!m_bCreateNewPaperPortrait)
					{
						g.DrawImage(bmp, new Point((m_nPictWidth - bmp.Width) / 2, 0));
					}
					else
					{
						g.DrawImage(bmp, new Point((m_nPictWidth - bmp.Width) / 2, m_nPictHeight - bmp.Height));
					}
				}
				bmpTemp.RotateFlip(eRotateType);
				#region m_bmpPageSizeWidthとm_bmpPageSizeHeightの描画位置を算出
				int nPageWidthPoint_X = 0;		// m_bmpPageSizeWidthを描画する時のX座標
				int nPageWidthPoint_Y = 0;		// m_bmpPageSizeWidthを描画する時のY座標(pixel)
				int nPageHeightPoint_X = 0;		// m_bmpPageSizeHeightを描画する時のX座標
				int nPageHeightPoint_Y = 0;		// m_bmpPageSizeHeightを描画する時のY座標(pixel)
				// Label positions depend on the layout: portrait new-paper, landscape new-paper
				// (canvas turned 90 degrees), or the print preview. In the print preview the width
				// label sits near the bottom of the preview and the height label is centred in the
				// free space to its left.
				if (m_bCreateNewPaperPortrait)
				{
					// 新規用紙作成ツール(縦向き)の場合
					nPageWidthPoint_X = (m_nPictWidth - m_bmpPageSizeWidth.Width) / 2;
					nPageWidthPoint_Y = (m_nPictHeight - bmp.Height) - (m_bmpPageSizeWidth.Height / 2);
					nPageHeightPoint_X = (m_nPictWidth - bmp.Width - m_bmpPageSizeWidth.Width) / 2;
					nPageHeightPoint_Y = m_nPictHeight - (bmp.Height + m_bmpPageSizeHeight.Height) / 2;
				}
				else if (eRotateType == RotateFlipType.Rotate90FlipNone)
				{
					// 新規用紙作成ツール(横向き)の場合 Rotate90FlipNone：時計回りに90度回転
					nPageWidthPoint_X = (m_nPictWidth - bmp.Height)-(m_bmpPageSizeWidth.Width / 2);
					nPageWidthPoint_Y = (m_nPictHeight - m_bmpPageSizeWidth.Height) / 2;
					nPageHeightPoint_X = m_nPictWidth - (bmp.Height + m_bmpPageSizeHeight.Width) / 2;
					nPageHeightPoint_Y = (m_nPictWidth - bmp.Width - m_bmpPageSizeHeight.Height) / 2;
				}
				else
				{
					// Office出力関数の場合
					// bmp.Height				：用紙プレビューの高さ
					// m_bmpPageSizeWidth.Width	：用紙幅サイズビットマップ
					nPageWidthPoint_X = (m_nPictWidth - m_bmpPageSizeWidth.Width) / 2;
					nPageWidthPoint_Y = bmp.Height - m_bmpPageSizeWidth.Width/2+23;
					nPageHeightPoint_X = (m_nPictWidth - bmp.Width - m_bmpPageSizeHeight.Width) / 2;
					nPageHeightPoint_Y = (bmp.Height - m_bmpPageSizeHeight.Height) / 2 + ROLL_LEAD;
				}
				#endregion
				#region m_bmpPageSizeWidthとm_bmpPageSizeHeightを外枠垂直線と水平線上で表われるように配置
				// Each label is then clamped fully inside the picture box. With a 200-pixel width
				// and an 80-pixel label, an X of -10 becomes 0 and an X of 150 becomes 120.
				if (nPageWidthPoint_X < 0)
				{
					nPageWidthPoint_X = 0;
				}
				else if (nPageWidthPoint_X > m_nPictWidth - m_bmpPageSizeWidth.Width)
				{
					nPageWidthPoint_X = m_nPictWidth - m_bmpPageSizeWidth.Width;
				}
				if (nPageWidthPoint_Y < 0)
				{
					nPageWidthPoint_Y = 0;
				}
				else if (nPageWidthPoint_Y > m_nPictHeight - m_bmpPageSizeWidth.Height)
				{
					nPageWidthPoint_Y = m_nPictHeight - m_bmpPageSizeWidth.Height;
				}
				if (nPageHeightPoint_X < 0)
				{
					nPageHeightPoint_X = 0;
				}
				else if (nPageHeightPoint_X > m_nPictWidth - m_bmpPageSizeHeight.Width)
				{
					nPageHeightPoint_X = m_nPictWidth - m_bmpPageSizeHeight.Width;
				}
				if (nPageHeightPoint_Y < 0)
				{
					nPageHeightPoint_Y = 0;
				}
				else if (nPageHeightPoint_Y > m_nPictHeight - m_bmpPageSizeHeight.Height)
				{
					nPageHeightPoint_Y = m_nPictHeight - m_bmpPageSizeHeight.Height;
				}
				#endregion
				using (Graphics g = Graphics.FromImage(bmpTemp))
				{
					g.DrawImage(m_bmpPageSizeWidth, new Point(nPageWidthPoint_X, nPageWidthPoint_Y));
					g.DrawImage(m_bmpPageSizeHeight, new Point(nPageHeightPoint_X, nPageHeightPoint_Y));
				}
			}
			catch
			{
			}
			return bmpTemp;
		}
		#endregion

		#region IsAutoRotate(自動回転)
		/// <summary>
		/// 自動回転
		/// </summary>
		/// <param name="bAutoRotate">自動回転かどうか</param>
		/// <param name="nRollWidth">ロールの幅[0.1mm単位]</param>
		/// <param name="nDocumentWidth">文書の幅[0.1mm単位]</param>
		/// <param name="nDocumentLength">文書の高さ[0.1mm単位]</param>
		private static bool IsAutoRotate(bool bAutoRotate, int nRollWidth, int nDocumentWidth, int nDocumentLength)
		{
			// 自動回転する条件
			// ・文書は縦長
			// ・ロールは文書が横に配置できる
			// Rotation happens only when the document is taller than it is wide and its length
			// still fits across the roll.
			return bAutoRotate && nDocumentLength > nDocumentWidth && nRollWidth >= nDocumentLength;
		}
		#endregion

		#region DrawPreviewForPrint(印刷プレビュー)
		/// <summary>
		/// 印刷プレビュー
		/// </summary>
		/// <param name="nRollWidth">ロールの幅[0.1mm単位]</param>
		/// <param name="bVertical">縦で印刷かどうか</param>
		/// <param name="nDocWidth">文書の幅[0.1mm単位]</param>
		/// <param name="nDocLength">文書の高さ[0.1mm単位]</param>
		/// <param name="bAutoRotate">自動回転かどうか</param>
		/// <param name="bBorderless">枠なしかどうか</param>
		/// <param name="bCut">カットするかどうか</param>
		/// <param name="bOfficeVertical">自動回転の上級者モード(出力バルーンを縦向きとしてその逆の回転をして印刷)</param>
		public Bitmap DrawPreviewForPrint(int nRollWidth, bool bVertical, int nDocWidth, int nDocLength,
										bool bAutoRotate, bool bBorderless, bool bCut, bool bOfficeVertical)
		{
			// 必須条件
			if (nRollWidth <= 0 || nDocWidth <= 0 || nDocLength <= 0)
			{
				return null;
			}
			// 自動回転で使う場合
			bAutoRotate = IsAutoRotate(bAutoRotate, nRollWidth, nDocWidth, nDocLength);
			// 回転を考慮したドキュメントサイズ[0.1mm単位]
			int nRotLength;
			int nRotWidth;
			// When auto-rotated, width and length swap. A 500 x 800 document on a 1000 roll is
			// laid out 800 across the roll and 500 along it.
			if (!bAutoRotate)
			{
				nRotLength = nDocLength;
				nRotWidth = nDocWidth;
			}
			else
			{
				nRotLength = nDocWidth;
				nRotWidth = nDocLength;
			}

			#region bmpVirtualPaperを作成
			CreatePaperBmp(nRollWidth, nRotLength);
			if (m_bmpVirtualPaper == null)
			{
				return null;
			}
			#endregion
			#region bmpDocumentを作成
			int nEdge = bBorderless ? 0 : PAPER_EDGE;
			// [pixel]
			nRotWidth = (int)((double)nRotWidth * m_bmpVirtualPaper.Width / nRollWidth + 0.5);
			// The laid-out width goes from 0.1 mm to pixels at the paper's scale, then each side
			// loses the inset twice. Example: 1000 on a 2000 roll with 154-pixel paper is 77 px,
			// giving a block of 61 by 231 - 16 = 215.
			CreateDocumentBmp(nRotWidth - nEdge * 2, m_bmpVirtualPaper.Height - nEdge * 2);
			#endregion
			#region DrawString (文字を書く)
			//(Light in featureのOfficeバルーンを縦で)と縦かつ自動回転
			//(上級者モードのOfficeバルーンを縦で)と縦かつ自動回転しない
			//自動回転した時に、上級者モードをONにした場合
			RotateFlipType eRotateType;
			// Letter rotation: portrait with auto-rotate and landscape without it both turn the
			// letter 270 degrees. Otherwise bOfficeVertical turns it 180 degrees, and in the
			// remaining case it stays upright.
			if (bVertical == true && bAutoRotate == true)
			{
				eRotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (bVertical == false && bAutoRotate == false)
			{
				eRotateType = RotateFlipType.Rotate270FlipNone;
			}
			else if (bOfficeVertical == true)
			{
				eRotateType = RotateFlipType.Rotate180FlipNone;
			}
			else
			{
				eRotateType = RotateFlipType.RotateNoneFlipNone;
			}
			// 文字を描く
			DrawString(eRotateType);
			#endregion
			#region bmpVirtualPaperにbmpDocumentを乗せる
			ConnectBmpDocument(nEdge);
			#endregion
			#region bmpVirtualPaperに外枠を描く
			DrawEdge();
			#endregion
			#region カット線＋ビットマップ連結
			// The cut line must go onto the paper before ConnectBmp copies it; the scissors come
			// after, since they are drawn on the joined bitmap.
			if (bCut)
			{
				DrawCutLine();
				ConnectBmp();
				ConnectBmpForScissors();
			}
			else
			{
				ConnectBmp();
			}
			#endregion
			#region ページサイズビットマップの作成
			// Labels show the document's own dimensions, swapped when auto-rotated so they match
			// the laid-out width and length.
			if (!bAutoRotate)
			{
				CreatePageSizeBmp(nDocWidth, nDocLength);
			}
			else
			{
				CreatePageSizeBmp(nDocLength, nDocWidth);
			}
			#endregion
			#region 用紙プレビューとロールをつなげる
			Bitmap bmpTemp = null;
			// The using block disposes the resized image after it is copied onto the canvas. When
			// ResizeBmp returned m_bmpConnect itself, that member is disposed here.
			using (Bitmap bmpResized = ResizeBmp())
			{
				bmpTemp = ConnectBmpForPictureBox(bmpResized, RotateFlipType.RotateNoneFlipNone);
			}
			#endregion
			return bmpTemp;
		}
		#endregion

		#region DrawPreviewForCreateNewPaper(新規用紙作成ツールの印刷プレビュー)
		/// <summary>
		/// 新規用紙作成ツールの印刷プレビュー
		/// </summary>
		/// <param name="bVertical">縦かどうか</param>
		/// <param name="nRollWidth">ロールの幅[0.1mm単位]</param>
		/// <param name="nRollLength">ロールの高さ[0.1mm単位]</param>
		public Bitmap DrawPreviewForCreateNewPaper(bool bVertical, int nRollWidth, int nRollLength)
		{
			// 必須条件
			if (nRollLength <= 0 || nRollWidth <= 0)
			{
				return null;
			}
			// The flag stays set on this instance, so DrawEdge, ConnectBmp and
			// ConnectBmpForPictureBox also read it during later DrawPreviewForPrint calls.
			m_bCreateNewPaperPortrait = bVertical;
			#region bmpVirtualPaperを作成
			CreatePaperBmp(nRollWidth, nRollLength);
			if (m_bmpVirtualPaper == null)
			{
				return null;
			}
			#endregion
			#region bmpDocumentを作成
			// 端に余白をとらないため
			int nEdge = 0;
			// The block covers the whole paper with no inset, so the new-paper preview shows the
			// full sheet as the printable area.
			CreateDocumentBmp(m_bmpVirtualPaper.Width, m_bmpVirtualPaper.Height);
			#endregion
			#region DrawString(文字を描く)
			// 縦向きの場合は、回転しない。
			// 横向きの場合は、反時計回りに90度回転
			RotateFlipType eRotateType = (bVertical) ? RotateFlipType.RotateNoneFlipNone : RotateFlipType.Rotate270FlipNone;
			DrawString(eRotateType);
			#endregion
			#region bmpVirtualPaperにbmpDocumentを乗せる
			ConnectBmpDocument(nEdge);
			#endregion
			#region bmpVirtualPaperに外枠を描く
			DrawEdge();
			#endregion
			#region ビットマップ連結
			ConnectBmp();
			#endregion
			#region ページサイズビットマップの作成
			CreatePageSizeBmp(nRollWidth, nRollLength);
			#endregion
			#region 用紙プレビューとロールをつなげる
			Bitmap bmpTemp = null;
			using (Bitmap bmpResized = ResizeBmp())
			{
				// The letter and the canvas get opposite turns for landscape: 270 degrees earlier
				// and 90 now, adding to 360. The letter ends upright while the paper appears
				// turned.
				eRotateType = (bVertical) ? RotateFlipType.RotateNoneFlipNone : RotateFlipType.Rotate90FlipNone;
				bmpTemp = ConnectBmpForPictureBox(bmpResized, eRotateType);
			}
			#endregion
			return bmpTemp;
		}
		#endregion

		#region DisposeBitmap（ビットマップ削除）
		/// <summary>
		/// ビットマップ削除
		/// </summary>
		private static void DisposeBitmap(ref Bitmap bmp)
		{
			if (bmp != null)
			{
				bmp.Dispose();
				bmp = null;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// ビットマップの削除
		/// </summary>
		public void Dispose()
		{
			// Releases every bitmap held, including the scissors image handed over through
			// ScissorsBmp. Bitmaps returned by the draw methods are not held and stay with the
			// caller.
			DisposeBitmap(ref m_bmpRollToPict);
			DisposeBitmap(ref m_bmpScissors);
			DisposeBitmap(ref m_bmpPageSizeWidth);
			DisposeBitmap(ref m_bmpPageSizeHeight);
			DisposeBitmap(ref m_bmpVirtualPaper);
			DisposeBitmap(ref m_bmpDocument);
			DisposeBitmap(ref m_bmpConnect);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
