namespace CYRETIX.Sequoia.Common {
    using FensaFen.Persistence;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for the CYRETIX Business Objects
    /// </summary>
    public interface ICyretixBusinessObject {

        /// <summary>
        /// Gets the name of the primary key property
        /// </summary>
        string PrimaryKeyName { get; }

        /// <summary>
        /// Handles the PersistenceManager's Saving event
        /// </summary>
        /// <param name="entitiesToSave">List of Entities to save</param>
        void OnPersistenceManagerSaving(IList<Entity> entitiesToSave);
    }
}
