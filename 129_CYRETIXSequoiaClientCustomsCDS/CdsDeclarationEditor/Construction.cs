/*
 * Builds the view object for a new CDS declaration as background work. It asks the builder service
 * for a declaration of the chosen type from the given source entities, and may replace its badge
 * code with a configured non-inventory badge. It then builds the view with a type-specific builder
 * from the Unity container, assigns an LRN from the next serial number, and returns the view
 * through DoWorkEventArgs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter
    {
        /// <summary>
        /// Holds the inputs for one background build, so every field must be set before
        /// BuildNewDeclaration runs.
        /// </summary>
        private sealed class NewCdsDeclarationWorkContext
        {
            public ICdsInternalDeclarationTypeLookup typeOfDeclaration;

            public IList<IEntityIdentifier> objectsToCreateFrom;

            public bool isTraderDressRehearsal;

            /// <summary>
            /// The owning presenter, which supplies every service, container and manager the build
            /// uses.
            /// </summary>
            public CdsDeclarationEditorHostPresenter presenter;

            public NewCdsDeclarationWorkContext()
            {
            }

            /// <summary>
            /// Matches the DoWorkEventHandler shape, so the caller reads the finished view object
            /// from e.Result.
            /// </summary>
            internal void BuildNewDeclaration(object obj, DoWorkEventArgs e)
            {
                IBuildCdsDeclarationResponse response = presenter.CdsDeclarationBuilderServiceClient.BuildNewCdsDeclaration(typeOfDeclaration, objectsToCreateFrom);
                var nonInventoryBadgeUsed = false;
                IMessagingBadgeLookup nonInventoryBadgeLookup = null;
                var ddDeclarationViewObject = default(CdsDeclarationViewObject);
                if (CdsDeclarationEditorHostPresenter.ShouldCheckNonInventoryBadgeConfiguration(isTraderDressRehearsal, response))
                {
                    CdsDeclarationEditorHostPresenter.Logger.Debug(x => x.Message("Invoking EntityLookupService GetSingleLookup<IMessagingBadgeLookup> for internal key [NonInventoryLinkedDeclarations]"));
                    nonInventoryBadgeLookup = presenter.m_LookupService.GetSingleLookup<IMessagingBadgeLookup>("InternalKey = '{0}'", "NonInventoryLinkedDeclarations");
                    // If no lookup matches, the badge code stays as the service built it and the
                    // flag stays false.
                    if (nonInventoryBadgeLookup != null)
                    {
                        nonInventoryBadgeUsed = true;
                        // Role and Location are joined directly, so role "AB" with location "CD"
                        // gives "ABCD".
                        response.CdsDeclaration.BadgeCode = nonInventoryBadgeLookup.Role + nonInventoryBadgeLookup.Location;
                        CdsDeclarationEditorHostPresenter.Logger.Debug(x => x.Message("Badge is set from configured non inventory badge : [{0}]", response.CdsDeclaration.BadgeCode));
                    }
                }

                ddDeclarationViewObject = presenter.m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(presenter.GetViewObjectBuilderName(typeOfDeclaration), new ResolverOverride[0]).CreateViewObject(response.CdsDeclaration);
                // Passes the flag and lookup so the presenter can act on the view when the
                // configured badge was applied.
                presenter.HandleNonInventoryBadgeUse(ddDeclarationViewObject, nonInventoryBadgeUsed, nonInventoryBadgeLookup);
                ddDeclarationViewObject.IsTraderDressRehearsal = isTraderDressRehearsal;
                var nextNumberByKey = presenter.ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsDeclaration\\lrn");
                // The serial number is wrapped as a nullable int for the LRN manager.
                presenter.m_LrnManager.ManageViewObject(ddDeclarationViewObject, new int?(nextNumberByKey));
                presenter.UpdateViewObjectWithDataElementNamesRelatedToInternalType(ddDeclarationViewObject);
                e.Result = ddDeclarationViewObject;
            }
        }
    }
}
