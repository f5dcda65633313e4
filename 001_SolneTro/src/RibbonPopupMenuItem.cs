/*
 * A ribbon menu entry that behaves as a clickable button and adds a checked state. Changing the
 * check invalidates the control, so Office reads the state again and redraws the check mark.
 */
using Microsoft.Office.Core;

namespace SolneTro
{
    class RibbonPopupMenuItem : RibbonButtonItem, IAddInPopupMenuItem
    {
        /// <summary>
        /// チェック
        /// </summary>
        private bool m_Checked = false;
        /// <summary>
        /// チェックされている場合はtrueを返す
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
                InvalidateControl();
            }
        }
        public RibbonPopupMenuItem(string ControlID, IRibbonUI ribbon)
            : base(ControlID, ribbon)
        {
        }
    }
}
