/*
 * Provides the VAT-rate lookup for the stock item record editor. Its command takes a filter string
 * and passes it to the shared lookup handler, which searches IVatRateLookup and writes results
 * into the editor's view object.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
    public class StockItemRecordVatRateLookupBehaviour : ILookupBehaviour<StockItemRecordEditorViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private StockItemRecordEditorViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public StockItemRecordVatRateLookupBehaviour(ILookupHandler lookupHandler,
                                               IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;

            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        /// <summary>
        /// This must be called before the command runs, because the handler passes the stored view
        /// object to the lookup handler.
        /// </summary>
        public void SetViewObject(StockItemRecordEditorViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        /// <summary>
        /// The lookup handler receives the filter together with the VatRate property name and the
        /// Code lookup field.
        /// </summary>
        private void LookupCommandHandler(string filter)
        {
            m_LookupHandler.HandleLookup<IVatRateLookup>(
                filter, m_ViewObject, @"VatRate", @"Code");
        }
    }
}
