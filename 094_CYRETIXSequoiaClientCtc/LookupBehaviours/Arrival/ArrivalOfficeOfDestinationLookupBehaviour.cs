/*
 * Looks up the destination customs office for an arrival view object. The constructor builds a
 * command taking a filter string, and running it hands the filter, the view object and the target
 * field names to the shared lookup handler.
 */
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Arrival
{
    public class ArrivalOfficeOfDestinationLookupBehaviour : ILookupBehaviour<CtcArrivalViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Assigned only through SetViewObject, and it must be set before LookupCommand runs
        /// because the handler passes it on as the lookup target.
        /// </summary>
        private CtcArrivalViewObject m_ViewObject;
        
        public ICommand LookupCommand { get; private set; }

        public ArrivalOfficeOfDestinationLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        public void SetViewObject(CtcArrivalViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // Requests IOfficeOfDestinationLookup entries matching the filter, naming
            // DestinationCustomsOffice as the target property and ReferenceNumber as the key
            // field. It also passes a lookup-information key, a null argument and false.
            m_LookupHandler.HandleLookup<IOfficeOfDestinationLookup>(filter, m_ViewObject, "DestinationCustomsOffice", "ReferenceNumber", null, "CtcDestinationCustomsOfficeLookupInformation", false);
        }
    }
}
