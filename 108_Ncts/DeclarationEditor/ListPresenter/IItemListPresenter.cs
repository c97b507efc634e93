namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    /// <summary>
    /// Public interface to be used by the host control to control the behaviour of 
    /// the item list control
    /// </summary>
    public interface IItemListPresenter
    {
        /// <summary>
        /// Jumps to the item with number <paramref name="itemToJumpTo"/>
        /// </summary>
        /// <param name="itemToJumpTo">The number of the item to jump to</param>
        void JumpToItem(int itemToJumpTo); 
    }
}
