namespace SolneTro
{
    /// <summary>
    /// Popup menu interface.
    /// </summary>
    interface IAddInPopupMenu : IAddInControlBase
    {
    }
}
