using System.Collections.ObjectModel;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.User {
    /// <summary>
    /// Defines the interface contract for a Controller supporting all CRUD operations on User entities.
    /// </summary>
    public interface IUserController {
        ScopeNode ParentNode { get; set; }
        SecurityObjectModel.User UserEntity { get; set; }

        /// <summary>
        /// Creates a new empty User instance.
        /// </summary>
        /// <returns>User</returns> 
        SecurityObjectModel.User CreateNewUser();

        /// <summary>
        /// This method returns the collection of IPropertiesUserControls instances for Users. This is the mechanism which 
        /// enables panels in the Mmc Object List View.
        /// </summary>
        /// <returns>Ienumerable of IPropertiesUserControl instances.</returns>
        Collection<IPropertiesUserControl> GetUserControls();
    }
}
