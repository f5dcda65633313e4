/*
 * Declares what add-in controls expose: a read-only control ID plus a settable label, tooltip,
 * visibility and enabled state.
 */
namespace SolneTro
{
    #region "インターフェイスの宣言"
    /// <summary>
    /// AddIn内で定義しているプロパティ等の定義
    /// </summary>
    interface IAddInControlBase
    {
        string ControlID { get; }

        string Label { get; set; }

        string TooltipText { get; set; }

        bool Visible { get; set; }

        bool Enabled { get; set; }
    }
    #endregion
}
