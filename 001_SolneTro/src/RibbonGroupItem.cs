/*
 * A ribbon group control that carries only the shared base state, ID and refresh behaviour.
 */
using SolneTro;
using Microsoft.Office.Core;

namespace SolneTro
{
    class RibbonGroupItem : RibbonControlBase
    {
        public RibbonGroupItem(string ControlID, IRibbonUI ribbon)
            : base(ControlID, ribbon)
        {
        }
    }
}
