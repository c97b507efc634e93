/*
 * Handles the UN/LOCODE lookup for the delivery-terms location on the worksheet header. The
 * constructor binds a string delegate command to HandleLookup. When it runs, the handler receives
 * the filter, the stored header view object, "DeliveryTermsLocode" and "Code". Until SetViewObject
 * is called the header passed is null.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Common.Domain.Entities.Lookup;
    using Composite.WinForms.Events;
    using Interface.Services;
    using ViewObjects;

    public class DeliveryTermUnLocodeLookupBehaviour : ILookupBehaviour<CdsWorksheetViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsWorksheetViewObject m_HeaderViewObject;

        public DeliveryTermUnLocodeLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            LookupCommand = commandFactory.CreateDelegateCommand<string>(HandleLookup);
        }

        public ICommand LookupCommand { get; set; }

        public void SetViewObject(CdsWorksheetViewObject headerViewObject)
        {
            m_HeaderViewObject = headerViewObject;
        }

        /// <summary>
        /// The header is read when the command executes, so a later SetViewObject call retargets
        /// the lookups that follow.
        /// </summary>
        private void HandleLookup(string filter)
        {
            m_LookupHandler.HandleLookup<IUnLocationLookup>(filter, m_HeaderViewObject, "DeliveryTermsLocode", "Code");
        }
    }
}
