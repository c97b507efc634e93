using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role {
    /// <summary>
    /// Defines the interface contract for a Controller supporting all CRUD operations on Role entities.
    /// </summary>
    public interface IRoleController {
        ScopeNode ParentNode { get; set; }

        IRole RoleEntity { get; set; }

        PersistenceManager PersMgr { get; set; }

        /// <summary>
        /// Returns the PropertyPages associated with Roles. 
        /// </summary>
        /// <returns>Ienumerable of MmcPropertyPage instances.</returns>
        Collection<MmcPropertyPage> GetPropertyPages();

        /// <summary>
        /// This method returns the collection of IPropertiesUserControls instances for Roles. This is the mechanism which 
        /// enables panels in the Mmc Object List View.
        /// </summary>
        /// <returns>Ienumerable of IPropertiesUserControl instances.</returns>
        Collection<IPropertiesUserControl> GetUserControls();

        /// <summary>
        /// Creates a new empty Role instance.
        /// </summary>
        /// <returns>IRole</returns>
        IRole CreateNewEntity();


        /// <summary>
        /// Persists this scope nodes IRole instance. Also updates the view.
        /// </summary>
        bool SaveRole();

        /// <summary>
        /// Cancels any pending changes to the IRole entity.
        /// </summary>
        void CancelChanges();
    }
}
