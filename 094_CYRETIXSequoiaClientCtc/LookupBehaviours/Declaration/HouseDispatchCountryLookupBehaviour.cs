/*
 * Looks up the dispatch country of the house consignment currently selected on a declaration.
 * Running the command finds that house consignment and hands the filter to the shared country
 * lookup, with the consignment as the target.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
    public class HouseDispatchCountryLookupBehaviour : ILookupBehaviour<CtcDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Assigned through SetViewObject, which must be called before the command runs, because
        /// the handler reads its binding source.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;
        
        public ICommand LookupCommand { get; private set; }

        public HouseDispatchCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        public void SetViewObject(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // If there is no binding source, no current row, or a current row of another type, the
            // ?. operator and the as cast give null.
            var houseItem = m_ViewObject.HouseConsignmentsBindingSource?.Current as CtcHouseConsignmentViewObject;

            // With no house consignment selected, no lookup happens.
            if (houseItem == null) return;

            // Names DispatchCountry on the selected house consignment as the target property and
            // IsoCode as the key field, so the declaration's own fields are not the target.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, houseItem, "DispatchCountry", "IsoCode", null, null, false);
        }
    }
}
