/*
 * A ribbon tab control with only the shared base state: ID, label, tooltip, visibility and enabled
 * flag.
 */
using SolneTro;
using Microsoft.Office.Core;

namespace SolneTro
{
    class RibbonTabItem : RibbonControlBase
    {
        public RibbonTabItem(string ControlID, IRibbonUI ribbon)
            : base(ControlID, ribbon)
        {
        }
    }
}
