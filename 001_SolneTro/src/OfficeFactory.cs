/*
 * Chooses the wrapper and menu manager for the hosting Office program. CreateOfficeAppObject maps
 * a Word, Excel or PowerPoint application object to its manager class. CreateCommandBarObject then
 * uses that wrapper's Version to pick a ribbon manager for Office 2007 or later and a toolbar
 * manager for older versions.
 */
#region Using
#endregion

namespace SolneTro
{
    /// <summary>
    /// 各オフィスアプリケーションで使用されるクラスを提供します。
    /// </summary>
    /// <remarks>
    /// SolneTroが使用されるオフィスアプリケーションを判定して
    /// オフィスアプリケーション毎の処理を分岐するクラスです。
    /// </remarks>
	static class OfficeFactory
	{
        #region CreateOfficeAppObject(オフィスアプリケーションを指定してOfficeAppを取得します。)
        /// <summary>
        /// オフィスアプリケーションを指定してOfficeAppを取得します。
        /// </summary>
        /// <param name="application">オフィスアプリケーション。</param>
        /// <returns>指定したオフィスアプリケーションのOfficeApp。</returns>
        public static OfficeApp CreateOfficeAppObject(object application)
		{
			OfficeApp app = null;
			//Wordインスタンスの生成
			if (application is Office2000.Word.Application)
			{
				app = new WordManager((Office2000.Word.Application)application);
			}
			//Excelインスタンスの生成
			else if (application is Office2000.Excel.Application)
			{
				app = new ExcelManager((Office2000.Excel.Application)application);
			}
			//PowerPointインスタンスの生成
			else if (application is Office2000.PowerPoint.Application)
			{
				app = new PowerPointManager((Office2000.PowerPoint.Application)application);
			}
			// An application object of any other type yields null. CreateCommandBarObject reads
			// app.Version directly, so it needs a non-null result from here.
			return app;
		}
		#endregion

		#region CreateCommandBarObject(オフィスアプリケーションを指定してCommandBarManagerを取得する)
		/// <summary>
		/// オフィスアプリケーションを指定してCommandBarManagerを取得する。
		/// </summary>
		/// <param name="app">オフィスアプリケーション。</param>
		/// <returns>指定したオフィスアプリケーションのCommandBarManager。</returns>
		public static CommandBarManager CreateCommandBarObject(OfficeApp app)
		{
			//メニューコントロールの生成
            CommandBarManager bar = null;

			//Officeバージョンごとに、生成するCommandBarManagerを変更
			if (app.Version >= OfficeApp.OfficeVersion.Office2007)
			{
				// 対象がVersion2007以上
                // リボン対応
				bar = new RibbonManager(app);
			}
			else
            {
                //Version2003以下
				bar = new ToolbarManager(app);
			}
			return bar;
		}
		#endregion
	}
}
