/*
 * Adds an Office button style, picture and mask images, and a set-only FaceId to the shared add-in
 * control members.
 */
using Office = Microsoft.Office.Core;

namespace SolneTro 
{
    /// <summary>
    /// Button interface.
    /// </summary>
    interface IAddInButton : IAddInControlBase
    {
        Office.MsoButtonStyle Style { get; set; }
        stdole.IPictureDisp Image { get; set; }
        stdole.IPictureDisp MaskImage { get; set; }
        int FaceId { set; }
    }
}
