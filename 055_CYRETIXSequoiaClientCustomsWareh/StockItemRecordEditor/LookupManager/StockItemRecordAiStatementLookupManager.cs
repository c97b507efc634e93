/*
 * Handles the question-mark lookup for the AI statement code cell of a stock item grid.
 * SetupManager must supply the grid's binding source before AiStatementLookupCommand fires. The
 * handler then passes the entered text and the current row to the lookup handler, together with a
 * fixed query.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor.LookupManager
{
    public class StockItemRecordAiStatementLookupManager : IStockItemRecordAiStatementLookupManager
    {
        private readonly ILookupHandler m_LookupHandler;
        private BindingSource m_ViewObject;
        
        public ICommand AiStatementLookupCommand { get; private set; }

        public StockItemRecordAiStatementLookupManager(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            AiStatementLookupCommand = commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(LookupCommandHandler);
        }

        public void SetupManager(BindingSource bindingSource)
        {
            m_ViewObject = bindingSource;
        }

        private void LookupCommandHandler(GridQuestionMarkArgs obj)
        {
            var viewObject = m_ViewObject.Current as AiStatementViewObject;
            // Returns when there is no current row or when the row is not an
            // AiStatementViewObject.
            if (viewObject == null) { return; }

            // Limits results to import items whose Code or Description matches the LIKE pattern.
            // The {0} placeholders are not filled in here.
            string query = @"[IsImport] = true AND IsItem = true AND ([Code] LIKE '%{0}%' OR [Description] LIKE '%{0}%')";

            m_LookupHandler.HandleLookupWithCustomQuery<ICdsAiStatementCodeLookup>(obj.EnteredText, viewObject, "AiStatementCode", "Code", new SequoiaQuery(query), null, null, false);
        }
    }
}
