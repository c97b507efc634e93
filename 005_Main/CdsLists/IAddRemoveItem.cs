using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.CdsLists
{
    /// <summary>
    /// Interface to support adding or removing grid elements
    /// </summary>
    public interface IAddRemoveItem
    {
        ICommand AddItemCommand
        {
            get;
        }

        ICommand RemoveItemCommand
        {
            get;
        }
    }
}
