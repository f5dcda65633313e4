namespace SolneTro
{
    /// <summary>
    /// Popup menu item interface: a button (Label, Style, Image) inside a popup menu.
    /// </summary>
    interface IAddInPopupMenuItem : IAddInButton
    {
    }
}
