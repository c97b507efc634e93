/*
 * Contract for the controller behind a badge editing view. It holds the parent scope node, the
 * badge and badge type being edited, and binding sources for data binding. It offers creating,
 * setting up, validating and saving a badge, and managing the badge's gateways and functions.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using System.Windows.Forms;
using CYRETIX.Sequoia.MmcFramework;
using CYRETIX.Sequoia.SecurityObjectModel;


namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.CustomsBadge
{
    public interface ICustomsBadgeController
    {
        ScopeNode ParentNode { get; set; }

        Badge BadgeEntity { get; set; } 
        
        BadgeType BadgeTypeEntity { get; set; }

        BindingSource BadgeDataSource { get; }

        BindingSource BadgeModeDataSource { get; }

        IList<BadgeFunctionsViewObject> BadgeFunctions { get; }

        Badge CreateNewBadge();

        void SetupController(Badge badge);

        void BeforeClose();

        EntityList<Gateway> GetAvailableGateways();

        void AddGatewayToBadge(Gateway gatewayToAdd, string messageAddress);
        
        void RemoveGatewayFromBadge(Gateway gatewayToRemove);

        void SetDefaultGateway(Gateway defaultGateway);

        bool SaveChanges();

        /// <summary>
        /// The results are typed as failed results, so each entry describes a failure.
        /// </summary>
        IEnumerable<IFailedValidationResult> ValidateBadgeEntity();

        void SetAssociatedFunctions(List<BadgeFunctionsViewObject> selectedFunctions);

        string GetFinalisationBadge();
        
        string GetNonInventoryLinkedDeclarationsBadge();
    }
}
