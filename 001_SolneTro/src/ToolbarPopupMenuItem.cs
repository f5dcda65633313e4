namespace SolneTro
{
    /// <summary>
    /// 拡張ツールバーEAD用、ポップアップメニューアイテムクラス
    /// </summary>
    class ToolbarPopupMenuItem : ToolbarButtonItem, IAddInPopupMenuItem
    {
        /// <summary>
        /// ポップアップメニューのアイテムを作成する
        /// </summary>
        /// <param name="ControlID">識別ID名称</param>
        /// <param name="bar">CommandBar</param>
        /// <param name="controls">機能</param>
        public ToolbarPopupMenuItem(string ControlID, Office2000.Core.CommandBar bar, Office2000.Core.CommandBarControls controls)
            : base(ControlID, bar, controls)
        {
        }
    }
}
