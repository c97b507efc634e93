/*
 * Contract for an item in a checked list box: a read-only name and a settable check state.
 */
namespace CYRETIX.Sequoia.Controls.WinForms
{
    public interface ICheckedListBoxDataItem
    {
        string Name { get; }
        bool ItemCheckState { get; set; }
    }
}
