/*
 * Handles the lookup button in the transport equipment grid of a house consignment item, choosing
 * a code list from the column the user is in. LookupAction acts only on rows of the equipment view
 * object type. It sends the typed text, the row, the bound property name, the column Code and that
 * list's named lookup information to the shared lookup handler. The entity lookup and dialog
 * services kept by the constructor are not used by LookupAction.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsItemTransportEquipmentLookupBehaviour : IGridLookupBehaviour<IcsDeclarationViewObject>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ILookupHandler m_LookupHandler;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private IcsDeclarationViewObject m_ViewObject;

        public IcsItemTransportEquipmentLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            m_LookupHandler = lookupHandler;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // A type test is enough here because the row is passed on unchanged as object.
            if (!(row is IcsDeclarationHouseItemTransportEquipmentViewObject))
            {
                return;
            }

            // Each case writes into the property of the same name, so the case label, the bound
            // property and the handler's property argument have to match. Other columns are
            // ignored.
            switch (args.BoundPropertyName)
            {
                case "ContainerSizeAndType":
                    m_LookupHandler.HandleLookup<IIcsContainerSizeAndTypeIdentificationLookup>(args.EnteredText, row, "ContainerSizeAndType", "Code", null, LookupInformationIdentifiers.IcsContainerSizeAndTypeIdentificationLookupInformationName);
                    break;
                case "ContainerSupplierType":
                    m_LookupHandler.HandleLookup<IIcsContainerSupplierTypeCodeLookup>(args.EnteredText, row, "ContainerSupplierType", "Code", null, LookupInformationIdentifiers.IcsContainerSupplierTypeCodeLookupInformationName);
                    break;
                case "ContainerPackedStatus":
                    m_LookupHandler.HandleLookup<IIcsContainerPackedStatusLookup>(args.EnteredText, row, "ContainerPackedStatus", "Code", null, LookupInformationIdentifiers.IcsContainerPackedStatusLookupInformationName);
                    break;
            }
        }

        /// <summary>
        /// Stores the declaration view object; LookupAction works only from the row it receives.
        /// </summary>
        public void SetViewObject(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }
    }
}
