/*
 * Handles question-mark lookups for two document cells of a stock item grid, choosing the lookup
 * type by the bound property. SetupLookupTypes fills a table keyed by grid property name during
 * construction. SetupManager must supply the binding source before LookupCommand fires. The
 * handler finds the table entry and the current DocumentViewObject. It then calls the lookup
 * handler's generic HandleLookup by reflection, because the lookup type is only known as a Type at
 * runtime.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor.LookupManager
{
    public class StockItemRecordDocumentLookupManager : IStockItemRecordDocumentLookupManager
    {
        private readonly ILookupHandler m_LookupHandler;
        private BindingSource m_ViewObject;
        /// <summary>
        /// Keyed by GridQuestionMarkArgs.BoundPropertyName. Add throws on a duplicate key, so each
        /// field can be listed only once.
        /// </summary>
        private readonly IDictionary<string, LookupArgs> m_LookupMetaData = new Dictionary<string, LookupArgs>();

        public ICommand LookupCommand { get; private set; }

        public StockItemRecordDocumentLookupManager(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            LookupCommand = commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(LookupCommandHandler);
            SetupLookupTypes();
        }

        public void SetupManager(BindingSource bindingSource)
        {
            m_ViewObject = bindingSource;
        }
        
        private void SetupLookupTypes()
        {
            m_LookupMetaData.Add("DocumentCode", new LookupArgs
            {
                GridBoundPropertyName = "DocumentCode",
                LookupPropertyOfInterest = "Code",
                LookupType = typeof(ICdsDocumentCodeLookup)
            });

            m_LookupMetaData.Add("DocumentStatus", new LookupArgs
            {
                GridBoundPropertyName = "DocumentStatus",
                LookupPropertyOfInterest = "Code",
                LookupType = typeof(ICdsDocumentStatusLookup)
            });
        }

        /// <summary>
        /// The reflective call uses GetMethod by name alone, which throws if the handler's runtime
        /// type has several public instance HandleLookup methods. If no such method is found, the
        /// ?. operator skips the call without any error.
        /// </summary>
        private void LookupCommandHandler(GridQuestionMarkArgs obj)
        {
            LookupArgs lookupInterestProperty;
            // For example, DocumentStatus leads to HandleLookup<ICdsDocumentStatusLookup>(text,
            // row, "DocumentStatus", "Code", null, null, false). Any other cell is ignored.
            if (!m_LookupMetaData.TryGetValue(obj.BoundPropertyName, out lookupInterestProperty)) { return; }

            var viewObject = m_ViewObject.Current as DocumentViewObject;
            // Returns when there is no current row or when the row is not a DocumentViewObject.
            if (viewObject == null) { return; }

            // get different lookupType depending on the bound property.
            // In our case we are after C84codes and document statuses, we need to lookup a different parameterised LookUp per field.           
            m_LookupHandler.GetType()
                .GetMethod("HandleLookup", BindingFlags.Instance | BindingFlags.Public)
                ?.MakeGenericMethod(lookupInterestProperty.LookupType)
                .Invoke(m_LookupHandler, new object[] {
                                                    obj.EnteredText, viewObject, lookupInterestProperty.GridBoundPropertyName, lookupInterestProperty.LookupPropertyOfInterest, null, null, false});
        }

        /// <summary>
        /// One row of the lookup table: the grid property to fill, the lookup property to copy, and
        /// the lookup interface used as the generic argument.
        /// </summary>
        private class LookupArgs
        {
            public string GridBoundPropertyName { get; set; }
            public string LookupPropertyOfInterest { get; set; }
            public Type LookupType { get; set; }
        }
    }
}
