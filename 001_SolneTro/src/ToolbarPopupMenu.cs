namespace SolneTro
{
    /// <summary>
    /// 拡張ツールバーEAD用、ポップアップメニューのクラス
    /// </summary>
    class ToolbarPopupMenu : ToolbarItemBase, IGarraRiaPopupMenu
    {
        /// <summary>
        /// ポップアップメニューのコンテナ取得
        /// </summary>
        public Office2000.Core.CommandBarControls Controls
        {
            get
            {
                if (m_item is Microsoft.Office.Core.CommandBarPopup)
                {
                    // Returns null unless the control is a popup. The cast goes through object to
                    // cross between the two interop type sets.
                    return ((Office2000.Core.CommandBarPopup)(object)m_item).Controls;
                }
                return null;
            }
        }
    }
}
