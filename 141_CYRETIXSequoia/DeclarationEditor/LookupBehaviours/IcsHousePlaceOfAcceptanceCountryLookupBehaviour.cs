/*
 * Lets the user look up a country for the place of acceptance of the house consignment currently
 * selected in the declaration. The command built in the constructor passes the typed filter to
 * LookupCommandHandler. That handler finds the current consignment through the view object set by
 * SetViewObject. It then hands the consignment to the shared lookup handler with the property
 * PlaceOfAcceptanceCountry and the country column IsoCode.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsHousePlaceOfAcceptanceCountryLookupBehaviour : ILookupBehaviour<IcsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private IcsDeclarationViewObject m_ViewObject;

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        public IcsHousePlaceOfAcceptanceCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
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
            // SetViewObject must have run before the command fires, since the current consignment
            // is read through that view object.
            IcsHouseConsignmentViewObject consignment = m_ViewObject.HouseConsignmentsBindingSource.Current as IcsHouseConsignmentViewObject;

            // If there is no current consignment, or the current item is of another type, the
            // lookup ends without calling the handler.
            if (consignment == null)
            {
                return;
            }

            m_LookupHandler.HandleLookup<ICountryLookup>(filter, consignment, "PlaceOfAcceptanceCountry", "IsoCode");
        }
    }
}
