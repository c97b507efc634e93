using CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Enterprise
{
    /// <summary>
    /// The interface for enterprise Nodes.
    /// </summary>
    public interface IEnterpriseManagementNode
    {
        #region Methods

        /// <summary>
        /// Creates the root node using the supplied details.
        /// </summary>
        /// <param name="businessObject">
        /// The record to initialise the root node with.
        /// </param>
        /// <param name="mainOrganisationNode">
        /// The main organisation node the current tree node is linked to.
        /// </param>
        void SetupNode(Entity businessObject, OrganisationNode mainOrganisationNode);


        #endregion
    }
}
