/*
 * Declares a parameterless notification delegate and the printer error codes that the data manager
 * turns into user messages. A member without an explicit value takes the previous value plus one,
 * so the numbering has gaps and is not kept in order.
 */
namespace SolneTro
{
    /// <summary>
    /// Delegate for document change event.
    /// </summary>
    internal delegate void DocumentChangeEvent();

    /// <summary>
    /// Enumeration for error code.
    /// </summary>
    internal enum ErrorCodeValue
    {
        fatal_error = 0,
        interface_error,
        cover_open,
        rever_free,
        paper_jam,
        ink_error,
        no_paper,
        panel_setting,
        paper_path_error,
        paper_path_error2,
        paper_size_error,
        /// <summary>
        /// From here on, explicit values skip numbers. The first unbroken run ends with
        /// paper_size_error at 10.
        /// </summary>
        paper_check_error = 12,
        paper_feed_error = 14,
        mainte_tank2_full = 16,
        /// <summary>
        /// Out of sequence: 46 sits between the entries for 16 and 18.
        /// </summary>
        mainte_tank_full = 46,
        dobule_feed = 18,
        paper_cut_error = 20,
        rever_free2,
        cleaning_error,
        paper_set_error,
        paper_set_error2,
        ink_cover_open = 26,
        cartrige_error,  // 27
        bk_ink_error = 30,
        cutter_cover_open,
        mainte_tank2_error = 34,
        mainte_tank_error = 45,         // 廃液タンクエラー
        command_error = 36,
        rear_cover_open = 37,
        ims_gain_error,
        auto_adjust_error,
        cleaning_error2,
        tray_open,
        mainte_cover_open = 54,
        ink_cover_error = 59,
        manite_tank_error2,
        ink_error2,
        option_error,
        option_error2,
        maitenance_error = 65,       // メンテナンスエラー
        option_error3,
        option_error4,
        memory_error = 72,
        data_receive_error = 79,
        storage_error,
        tray_eject_error = 106,
        no_cutter_error,
        roll_cover_open,
        unknown_error = -1
    }
}
