/*
 * A ribbon menu control that adds an image to the shared base state. Setting the image stores it
 * and asks the ribbon to refresh the control, just as the label and flags do.
 */
using stdole;
using Microsoft.Office.Core;

namespace SolneTro
{
    class RibbonPopupMenu : RibbonControlBase, IAddInPopupMenu
    {
        /// <summary>
        /// イメージ
        /// </summary>
        private IPictureDisp m_Image;
        /// <summary>
        /// イメージを取得する
        /// </summary>
        public IPictureDisp Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                InvalidateControl();
            }
        }

        public RibbonPopupMenu(string ControlID, IRibbonUI ribbon)
            : base(ControlID, ribbon)
        {
        }
    }
}
