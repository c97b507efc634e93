/*
 * Lets the user look up a UN location for the place of delivery of the currently selected house
 * consignment. The command built in the constructor calls LookupCommandHandler with the typed
 * filter. The handler passes the consignment to the shared lookup handler with the property
 * PlaceOfDeliveryUnLocode, the column Code and named lookup information for this field.
 */
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsHousePlaceOfDeliveryUnlocationLookupBehaviour : ILookupBehaviour<IcsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private IcsDeclarationViewObject m_ViewObject;

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        public IcsHousePlaceOfDeliveryUnlocationLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        public void SetViewObject(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            // Unlike the country lookups for the house consignment, there is no null check here.
            // With no current consignment, or one of another type, the handler receives null as
            // its target. SetViewObject must have run before the command fires.
            var currentRow = m_ViewObject.HouseConsignmentsBindingSource.Current as IcsHouseConsignmentViewObject;

            m_LookupHandler.HandleLookup<IUnLocationLookup>(filter, currentRow, "PlaceOfDeliveryUnLocode", "Code", null, LookupInformationIdentifiers.IcsHousePlaceOfDeliveryUnlocationLookupInformationName);
        }
    }
}
