namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    /// <summary>
    /// Exposes a warehouse changed manager
    /// </summary>
    public interface IWarehouseChangedManager
    {
        /// <summary>
        /// Manages the warehouse changed events.
        /// </summary>
        /// <param name="viewObject"></param>
        void Manage(CdsDeclarationViewObject viewObject);

        /// <summary>
        /// Tears down the warehouse changed manager.
        /// </summary>
        void TearDown();
    }
}
