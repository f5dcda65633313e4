/*
 * Wraps an Office popup menu control on an add-in command bar. The constructor adds a temporary
 * popup and sets its ID and instance ID. Controls exposes the popup's own controls collection,
 * which can serve as the controls argument when building further toolbar items inside the popup.
 */
namespace SolneTro
{
    /// <summary>
    /// 拡張ツールバーEAD用、ポップアップメニューのクラス
    /// </summary>
    class ToolbarPopupMenu : ToolbarItemBase, IAddInPopupMenu
    {
        /// <summary>
        /// ポップアップメニューをツールバー上に表示するコンストラクタ
        /// </summary>
        /// <param name="ControlID">ポップアップメニューのユニークな名前</param>
        /// <param name="bar">ツールバー上に配置するポップアップメニューのコマンドバー</param>
        /// <param name="controls">ポップアップメニューを配置するアイテムコンテナ</param>
        public ToolbarPopupMenu(string ControlID, Office2000.Core.CommandBar bar, Office2000.Core.CommandBarControls controls) : base(bar)
        {
            try
            {
                // Added as temporary. A failure leaves m_item null, after which Controls returns
                // null.
                m_item = controls.Add(Microsoft.Office.Core.MsoControlType.msoControlPopup, System.Type.Missing, System.Type.Missing, System.Type.Missing, true) as Microsoft.Office.Core.CommandBarPopup;
                this.ControlID = ControlID;
                this.InstanceId = m_item.InstanceId;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ポップアップメニューのコンテナ取得
        /// </summary>
        public Office2000.Core.CommandBarControls Controls
        {
            get
            {
                if (m_item is Microsoft.Office.Core.CommandBarPopup)
                {
                    // Returns null unless the control is a popup.
                    return ((Office2000.Core.CommandBarPopup)m_item).Controls;
                }
                return null;
            }
        }
    }
}
