namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using ViewObjects;

    /// <summary>
    /// Defines the interface for a manager that is concerned with when a party within the offline export declaration
    /// has changed. 
    /// </summary>
    public interface ICdsPartyChangedManager
    {
        /// <summary>
        /// This is expected to provide the implementing code with everything it needs to manage party changed events.
        /// </summary>
        void Manage(CdsDeclarationViewObject viewObject);

        /// <summary>
        /// Unwires any events the implementation was subscribed to. This allows for deterministic and explicit 
        /// unwiring of events for garbage collection.
        /// </summary>
        void TearDown();
    }
}
