namespace SolneTro
{
    /// <summary>
    /// Popup menu interface.
    /// </summary>
    interface IGarraRiaPopupMenu : IGarraRiaControlBase
    {
    }
}
