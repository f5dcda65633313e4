using System.Windows.Forms;

namespace SolneTro
{
    /// <summary>
    /// リボンボタンのクリック時に呼び出されるデリゲート
    /// </summary>
    delegate void OnClickButton(RibbonButtonItem item);

    #region "Enumの定義"

    /// <summary> 
    /// ステータス・コード列挙型
    /// </summary> 
    enum StatusCodeValue
    {
        /// <summary>
        /// エラー発生中
        /// </summary>
        error = 0,

        /// <summary>
        /// セルフクリーニング中
        /// </summary>
        self_printing = 1,

        /// <summary>
        /// 使用中(ビジー)
        /// </summary>
        busy = 2,

        /// <summary>
        /// 待機中
        /// </summary>
        waiting = 3,

        /// <summary>
        /// レディ
        /// </summary>
        ready = 4,

        /// <summary>
        /// 印刷不能
        /// </summary>
        cannot_print = 5,

        /// <summary>
        /// インク乾燥中
        /// </summary>
        ink_drying = 6,

        /// <summary>
        /// クリーニング中
        /// </summary>
        cleaning = 7,

        /// <summary>
        /// 工場モード中(メカ調整中)
        /// </summary>
        factory = 8,

        /// <summary>
        /// モータOFF中
        /// </summary>
        motor_off = 9,
        /// <summary>
        /// シャットダウン中
        /// </summary>
        shutdown = 10,

        /// <summary>
        /// 給紙待ち
        /// </summary>
        paper_wait = 11,

        /// <summary>
        /// 給紙中
        /// </summary>
        paper_init = 12,

        /// <summary>
        /// インク交換中
        /// </summary>
        ink_changing = 13,

        /// <summary>
        /// プリンタ初期化中
        /// </summary>
        initializing = 15,
        /// <summary>
        /// スタンバイ
        /// </summary>
        stanby = 19,

        /// <summary>
        /// 不明な状態
        /// </summary>
        unknown = -1
    }


    /// <summary>
    /// 警告コードの列挙型
    /// </summary>
    enum WarningCodeValue
    {
        /// <summary>
        /// 用紙残量わずか
        /// </summary>
        paper_near_end = 0,

        /// <summary>
        /// インク残量わずか：黒(1)
        /// </summary>
        ink_low01 = 16,

        /// <summary>
        /// インク残量わずか：黒(2)
        /// </summary>
        ink_low02 = 17,

        /// <summary>
        /// インク残量わずか：黄
        /// </summary>
        ink_low03 = 18,

        /// <summary>
        /// インク残量わずか：マゼンタ
        /// </summary>
        ink_low04 = 19,

        /// <summary>
        /// インク残量わずか：シアン
        /// </summary>
        ink_low05 = 20,

        /// <summary>
        /// インク残量わずか：緑
        /// </summary>
        ink_low06 = 21,

        /// <summary>
        /// インク残量わずか：赤
        /// </summary>
        ink_low07 = 22, 

        /// <summary>
        /// インク残量わずか：青
        /// </summary>
        ink_low08 = 23,

        /// <summary>
        /// インク残量わずか：要冷蔵(1)
        /// </summary>
        ink_low09 = 24,

        /// <summary>
        /// インク残量わずか：要冷蔵(2)
        /// </summary>
        ink_low10 = 25,

        /// <summary>
        /// インク残量わずか：要冷蔵(3)
        /// </summary>
        ink_low11 = 26,
        /// <summary>
        /// The numbers are codes read from the device, so each value must stay as it is. The
        /// members are matched by number, not by where they sit in the list.
        /// </summary>
        mainte_tank2_near_full = 32,
        /// <summary>
        /// This value is 34 but is listed before 33. The order in the list has no effect; only the
        /// numbers must stay distinct.
        /// </summary>
        mainte_tank_near_full = 34,
        mainte_req = 33,
        /// <summary>
        /// Warning codes jump in value here and below, so they cannot be treated as a continuous
        /// range or used as array indexes.
        /// </summary>
        cutter_mainte = 98,
        /// <summary>
        /// This is the highest warning code shown. A code outside the listed values can still be
        /// cast to this enum, so the code reading it must handle unnamed numbers.
        /// </summary>
        PIS_warning = 160,
    }
    #endregion
}
