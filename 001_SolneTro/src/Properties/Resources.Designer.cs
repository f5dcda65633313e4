#pragma warning disable 1591

namespace SolneTro.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolneTro.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ID_ENVIRONMENT_BUTTON {
            get {
                return ResourceManager.GetString("ID_ENVIRONMENT_BUTTON", resourceCulture);
            }
        }
        
        internal static string ID_HELP_BUTTON {
            get {
                return ResourceManager.GetString("ID_HELP_BUTTON", resourceCulture);
            }
        }
        
        internal static string ID_NEW_PAPER_BUTTON {
            get {
                return ResourceManager.GetString("ID_NEW_PAPER_BUTTON", resourceCulture);
            }
        }
        
        internal static string ID_PRINT_BUTTON {
            get {
                return ResourceManager.GetString("ID_PRINT_BUTTON", resourceCulture);
            }
        }
        
        internal static string ID_RIBBON_ENV_GROUP {
            get {
                return ResourceManager.GetString("ID_RIBBON_ENV_GROUP", resourceCulture);
            }
        }
        
        internal static string ID_RIBBON_NEWPAPER_GROUP {
            get {
                return ResourceManager.GetString("ID_RIBBON_NEWPAPER_GROUP", resourceCulture);
            }
        }
        
        internal static string ID_RIBBON_PRINT_GROUP {
            get {
                return ResourceManager.GetString("ID_RIBBON_PRINT_GROUP", resourceCulture);
            }
        }
        
        internal static string ID_RIBBON_TAB {
            get {
                return ResourceManager.GetString("ID_RIBBON_TAB", resourceCulture);
            }
        }
        
        internal static string ID_SETTING_POPUP {
            get {
                return ResourceManager.GetString("ID_SETTING_POPUP", resourceCulture);
            }
        }
        
        internal static string ID_VERSION_BUTTON {
            get {
                return ResourceManager.GetString("ID_VERSION_BUTTON", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap IDB_ABCTate {
            get {
                object obj = ResourceManager.GetObject("IDB_ABCTate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_ABCYoko {
            get {
                object obj = ResourceManager.GetObject("IDB_ABCYoko", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_CreateNewPaperTateRoll {
            get {
                object obj = ResourceManager.GetObject("IDB_CreateNewPaperTateRoll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_CreateNewPaperYokoRoll {
            get {
                object obj = ResourceManager.GetObject("IDB_CreateNewPaperYokoRoll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_NewPaperMask {
            get {
                object obj = ResourceManager.GetObject("IDB_NewPaperMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_PrinterTate {
            get {
                object obj = ResourceManager.GetObject("IDB_PrinterTate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_PrinterYoko {
            get {
                object obj = ResourceManager.GetObject("IDB_PrinterYoko", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_PrintingMask {
            get {
                object obj = ResourceManager.GetObject("IDB_PrintingMask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_PrintRoll {
            get {
                object obj = ResourceManager.GetObject("IDB_PrintRoll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_Scissors {
            get {
                object obj = ResourceManager.GetObject("IDB_Scissors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_TitleLayout {
            get {
                object obj = ResourceManager.GetObject("IDB_TitleLayout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_TitlePageSetting {
            get {
                object obj = ResourceManager.GetObject("IDB_TitlePageSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_TitlePrinterSetting {
            get {
                object obj = ResourceManager.GetObject("IDB_TitlePrinterSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IDB_UnknownPreview {
            get {
                object obj = ResourceManager.GetObject("IDB_UnknownPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon IDI_NewPaper {
            get {
                object obj = ResourceManager.GetObject("IDI_NewPaper", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon IDI_Printing {
            get {
                object obj = ResourceManager.GetObject("IDI_Printing", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon IDI_Setting {
            get {
                object obj = ResourceManager.GetObject("IDI_Setting", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string IDS_BORDERLESS_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_BORDERLESS_MESSAGE", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_ALL_BOOK_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_ALL_BOOK_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_ALL_PAGE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_ALL_PAGE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_ALL_SLIDE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_ALL_SLIDE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_CANCEL {
            get {
                return ResourceManager.GetString("IDS_CAPTION_CANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_CURRENT_PAGE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_CURRENT_PAGE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_CURRENT_SLIDE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_CURRENT_SLIDE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_ENVIRONMENT_BUTTON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_ENVIRONMENT_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_HELP_BUTTON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_HELP_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_HORIZON_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_HORIZON_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_INCH_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_INCH_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_MM_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_MM_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_NEW_PAPER_BUTTON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_NEW_PAPER_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_NEW_PAPER_BUTTON_2007 {
            get {
                return ResourceManager.GetString("IDS_CAPTION_NEW_PAPER_BUTTON_2007", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_NEXT {
            get {
                return ResourceManager.GetString("IDS_CAPTION_NEXT", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_OFF {
            get {
                return ResourceManager.GetString("IDS_CAPTION_OFF", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_OK {
            get {
                return ResourceManager.GetString("IDS_CAPTION_OK", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_ON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_ON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PREVIEW_CHECK {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PREVIEW_CHECK", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINT {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINT", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINT_BUTTON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINT_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINT_BUTTON_2007 {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINT_BUTTON_2007", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINT_RANGE_CHANGE {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINT_RANGE_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINTER_SETTING_CHANGE {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINTER_SETTING_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_PRINTER_SETTING_CHANGE_DLG {
            get {
                return ResourceManager.GetString("IDS_CAPTION_PRINTER_SETTING_CHANGE_DLG", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_SELECTED_PAGE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_SELECTED_PAGE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_SELECTED_SHEET_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_SELECTED_SHEET_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_SELECTED_SLIDE_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_SELECTED_SLIDE_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_SETTING_POPUP {
            get {
                return ResourceManager.GetString("IDS_CAPTION_SETTING_POPUP", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_VERSION_BUTTON {
            get {
                return ResourceManager.GetString("IDS_CAPTION_VERSION_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_CAPTION_VERTICAL_RADIO {
            get {
                return ResourceManager.GetString("IDS_CAPTION_VERTICAL_RADIO", resourceCulture);
            }
        }
        
        internal static string IDS_COMPANY_NAME {
            get {
                return ResourceManager.GetString("IDS_COMPANY_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_CREATE_NEWPAPER {
            get {
                return ResourceManager.GetString("IDS_CREATE_NEWPAPER", resourceCulture);
            }
        }
        
        internal static string IDS_CUT_EDGE {
            get {
                return ResourceManager.GetString("IDS_CUT_EDGE", resourceCulture);
            }
        }
        
        internal static string IDS_CUT_NO {
            get {
                return ResourceManager.GetString("IDS_CUT_NO", resourceCulture);
            }
        }
        
        internal static string IDS_CUT_NO_EDGE {
            get {
                return ResourceManager.GetString("IDS_CUT_NO_EDGE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_DOCMENT_SIZE {
            get {
                return ResourceManager.GetString("IDS_ERRMES_DOCMENT_SIZE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_EXCEL_EDITTING {
            get {
                return ResourceManager.GetString("IDS_ERRMES_EXCEL_EDITTING", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_INPUT_PARAM {
            get {
                return ResourceManager.GetString("IDS_ERRMES_INPUT_PARAM", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_PAGE_RANGE {
            get {
                return ResourceManager.GetString("IDS_ERRMES_PAGE_RANGE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_PICERROR {
            get {
                return ResourceManager.GetString("IDS_ERRMES_PICERROR", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_PRINT_FAILED {
            get {
                return ResourceManager.GetString("IDS_ERRMES_PRINT_FAILED", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_SAVEFILE {
            get {
                return ResourceManager.GetString("IDS_ERRMES_SAVEFILE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRMES_UNKNOWN {
            get {
                return ResourceManager.GetString("IDS_ERRMES_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CARTRIDGE_ERROR {
            get {
                return ResourceManager.GetString("IDS_ERROR_CARTRIDGE_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_EXCEL_LARGER {
            get {
                return ResourceManager.GetString("IDS_ERROR_EXCEL_LARGER", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_INK_EMPTY {
            get {
                return ResourceManager.GetString("IDS_ERROR_INK_EMPTY", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_MAINTENANCE_CARTRIDGE {
            get {
                return ResourceManager.GetString("IDS_ERROR_MAINTENANCE_CARTRIDGE", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_MEDIA_SIZE {
            get {
                return ResourceManager.GetString("IDS_ERROR_MEDIA_SIZE", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_NETWORK {
            get {
                return ResourceManager.GetString("IDS_ERROR_NETWORK", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_NOT_PRINTING {
            get {
                return ResourceManager.GetString("IDS_ERROR_NOT_PRINTING", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_OTHER {
            get {
                return ResourceManager.GetString("IDS_ERROR_OTHER", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_PAPER_EMPTY {
            get {
                return ResourceManager.GetString("IDS_ERROR_PAPER_EMPTY", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_UNKNOWN {
            get {
                return ResourceManager.GetString("IDS_ERROR_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string IDS_FILENAME_ENVIRONMENTSETTING {
            get {
                return ResourceManager.GetString("IDS_FILENAME_ENVIRONMENTSETTING", resourceCulture);
            }
        }
        
        internal static string IDS_FILENAME_HELPFILE {
            get {
                return ResourceManager.GetString("IDS_FILENAME_HELPFILE", resourceCulture);
            }
        }
        
        internal static string IDS_FIT_TO_USERSIZE {
            get {
                return ResourceManager.GetString("IDS_FIT_TO_USERSIZE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_AUTO_CUT {
            get {
                return ResourceManager.GetString("IDS_LABEL_AUTO_CUT", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_AUTO_ROTATE {
            get {
                return ResourceManager.GetString("IDS_LABEL_AUTO_ROTATE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_COPIES {
            get {
                return ResourceManager.GetString("IDS_LABEL_COPIES", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HORISON_DISCRIPTION {
            get {
                return ResourceManager.GetString("IDS_LABEL_HORISON_DISCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_INCH {
            get {
                return ResourceManager.GetString("IDS_LABEL_INCH", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_INK_TYPE {
            get {
                return ResourceManager.GetString("IDS_LABEL_INK_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_LAYOUT {
            get {
                return ResourceManager.GetString("IDS_LABEL_LAYOUT", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_LONG_RANGE_LABEL {
            get {
                return ResourceManager.GetString("IDS_LABEL_LONG_RANGE_LABEL", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("IDS_LABEL_MEDIA_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_MM {
            get {
                return ResourceManager.GetString("IDS_LABEL_MM", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PAGE {
            get {
                return ResourceManager.GetString("IDS_LABEL_PAGE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PAGE_NUMBER {
            get {
                return ResourceManager.GetString("IDS_LABEL_PAGE_NUMBER", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PAPER_LENGTH {
            get {
                return ResourceManager.GetString("IDS_LABEL_PAPER_LENGTH", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PAPER_ORIENTATION {
            get {
                return ResourceManager.GetString("IDS_LABEL_PAPER_ORIENTATION", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PAPER_SIZE {
            get {
                return ResourceManager.GetString("IDS_LABEL_PAPER_SIZE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PRINT_QUALITY {
            get {
                return ResourceManager.GetString("IDS_LABEL_PRINT_QUALITY", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PRINT_RANGE {
            get {
                return ResourceManager.GetString("IDS_LABEL_PRINT_RANGE", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PRINTER {
            get {
                return ResourceManager.GetString("IDS_LABEL_PRINTER", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PRINTER_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_LABEL_PRINTER_SETTINGS", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_ROLL_PAPER_WIDTH {
            get {
                return ResourceManager.GetString("IDS_LABEL_ROLL_PAPER_WIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_SHORT_RANGE_LABEL {
            get {
                return ResourceManager.GetString("IDS_LABEL_SHORT_RANGE_LABEL", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_STEP {
            get {
                return ResourceManager.GetString("IDS_LABEL_STEP", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_UNIT {
            get {
                return ResourceManager.GetString("IDS_LABEL_UNIT", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_VERTICAL_DISCRIPTION {
            get {
                return ResourceManager.GetString("IDS_LABEL_VERTICAL_DISCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_LAYOUT {
            get {
                return ResourceManager.GetString("IDS_LAYOUT", resourceCulture);
            }
        }
        
        internal static string IDS_LAYOUT_DEFINE {
            get {
                return ResourceManager.GetString("IDS_LAYOUT_DEFINE", resourceCulture);
            }
        }
        
        internal static string IDS_LAYOUT_ROLL {
            get {
                return ResourceManager.GetString("IDS_LAYOUT_ROLL", resourceCulture);
            }
        }
        
        internal static string IDS_LAYOUT_SAME {
            get {
                return ResourceManager.GetString("IDS_LAYOUT_SAME", resourceCulture);
            }
        }
        
        internal static string IDS_LAYOUT_USER {
            get {
                return ResourceManager.GetString("IDS_LAYOUT_USER", resourceCulture);
            }
        }
        
        internal static string IDS_PAGE_SETTING {
            get {
                return ResourceManager.GetString("IDS_PAGE_SETTING", resourceCulture);
            }
        }
        
        internal static string IDS_PLUGIN_NAME {
            get {
                return ResourceManager.GetString("IDS_PLUGIN_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_PRINTER_SETTING {
            get {
                return ResourceManager.GetString("IDS_PRINTER_SETTING", resourceCulture);
            }
        }
        
        internal static string IDS_RIBBON_ENV_GROUP {
            get {
                return ResourceManager.GetString("IDS_RIBBON_ENV_GROUP", resourceCulture);
            }
        }
        
        internal static string IDS_RIBBON_NEWPAPER_GROUP {
            get {
                return ResourceManager.GetString("IDS_RIBBON_NEWPAPER_GROUP", resourceCulture);
            }
        }
        
        internal static string IDS_RIBBON_PRINT_GROUP {
            get {
                return ResourceManager.GetString("IDS_RIBBON_PRINT_GROUP", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_FIT_TO_DEFINE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_FIT_TO_DEFINE", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_FIT_TO_ROLL {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_FIT_TO_ROLL", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_FIT_TO_USER {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_FIT_TO_USER", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_NEW_PAPER_BUTTON {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_NEW_PAPER_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_NOENLARGE {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_NOENLARGE", resourceCulture);
            }
        }
        
        internal static string IDS_TOOLTIP_PRINT_BUTTON {
            get {
                return ResourceManager.GetString("IDS_TOOLTIP_PRINT_BUTTON", resourceCulture);
            }
        }
        
        internal static string IDS_UNKNOWN {
            get {
                return ResourceManager.GetString("IDS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string IDS_VERSION {
            get {
                return ResourceManager.GetString("IDS_VERSION", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_INK_CHANGE {
            get {
                return ResourceManager.GetString("IDS_WARNING_INK_CHANGE", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_INK_LOW {
            get {
                return ResourceManager.GetString("IDS_WARNING_INK_LOW", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_MAINTENANCE_CARTRIDGE {
            get {
                return ResourceManager.GetString("IDS_WARNING_MAINTENANCE_CARTRIDGE", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_MEDIA_SIZE {
            get {
                return ResourceManager.GetString("IDS_WARNING_MEDIA_SIZE", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("IDS_WARNING_MEDIA_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_PAPER_FEEDER {
            get {
                return ResourceManager.GetString("IDS_WARNING_PAPER_FEEDER", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_READY {
            get {
                return ResourceManager.GetString("IDS_WARNING_READY", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_ROLL_WIDTH {
            get {
                return ResourceManager.GetString("IDS_WARNING_ROLL_WIDTH", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING_WIDTH_FIND {
            get {
                return ResourceManager.GetString("IDS_WARNING_WIDTH_FIND", resourceCulture);
            }
        }
        
        internal static string Ribbon {
            get {
                return ResourceManager.GetString("Ribbon", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
