/*
 * Routes a lookup request from a stock item grid cell to a generic lookup handler. The constructor
 * builds a command from grid question-mark events and fills a table keyed by bound property name.
 * SetupManager must then supply the grid's BindingSource before the command fires, since the
 * handler reads its Current row. For a known column the handler calls HandleLookup on the lookup
 * handler through reflection, closing the generic method over the lookup type stored for that
 * column.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.LookupManager
{
    public class StockItemRowLookupManager:IStockItemRowLookupManager
    {
        private readonly ILookupHandler m_LookupHandler;
        private BindingSource m_ViewObject;
        public ICommand StockItemRecordLookupCommand { get; }

        /// <summary>
        /// Keys are grid bound property names; each entry holds the lookup type and the lookup
        /// property name that are passed on to HandleLookup.
        /// </summary>
        private readonly IDictionary<string, LookupArgs> m_LookupMetaData = new Dictionary<string, LookupArgs>();

        public StockItemRowLookupManager(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            StockItemRecordLookupCommand = commandFactory.CreateDelegateCommand<GridQuestionMarkArgs>(StockItemRecordLookupCommandHandler);
            SetupLookupTypes();
        }

        public void SetupManager(BindingSource bindingSource)
        {
            m_ViewObject = bindingSource;
        }

        private void SetupLookupTypes()
        {
            // Add throws on a duplicate key, so each column appears once; both country columns
            // share ICountryLookup and ChiefCode.
            m_LookupMetaData.Add("OriginCountryValue", new LookupArgs{GridBoundPropertyName = "OriginCountryValue", LookupPropertyOfInterest = "ChiefCode", LookupType = typeof(ICountryLookup)});
            m_LookupMetaData.Add("PreferenceCodeValue", new LookupArgs { GridBoundPropertyName = "PreferenceCodeValue", LookupPropertyOfInterest = "Code", LookupType = typeof(ICdsPreferenceLookup) });
            m_LookupMetaData.Add("CurrencyValue", new LookupArgs { GridBoundPropertyName = "CurrencyValue", LookupPropertyOfInterest = "Code", LookupType = typeof(ICurrencyLookup) });
            m_LookupMetaData.Add("DispatchCountryValue", new LookupArgs { GridBoundPropertyName = "DispatchCountryValue", LookupPropertyOfInterest = "ChiefCode", LookupType = typeof(ICountryLookup) });
            m_LookupMetaData.Add("ValuationMethodCodeValue", new LookupArgs { GridBoundPropertyName = "ValuationMethodCodeValue", LookupPropertyOfInterest = "Code", LookupType = typeof(ICdsValuationMethodLookup) });
        }


        private void StockItemRecordLookupCommandHandler(GridQuestionMarkArgs obj)
        {
            LookupArgs lookupArgs;

            // Clicks on columns without an entry are ignored.
            if (!m_LookupMetaData.TryGetValue(obj.BoundPropertyName, out lookupArgs))
                return;

            // No current row, or a row that is not a StockRecordItemViewObject, ends the handler
            // quietly.
            var item = m_ViewObject.Current as StockRecordItemViewObject;
            if (item == null)
                return;

            // GetMethod by name alone searches the handler's runtime type and throws
            // AmbiguousMatchException if more than one public instance HandleLookup exists.
            var method = m_LookupHandler.GetType().GetMethod("HandleLookup", BindingFlags.Instance | BindingFlags.Public);
            if (method == null)
                return;

            var lookupWithType = method.MakeGenericMethod(lookupArgs.LookupType);

            // For the CurrencyValue column this calls HandleLookup<ICurrencyLookup>(entered text,
            // item, CurrencyValue, Code, null, null, false).
            lookupWithType.Invoke(m_LookupHandler, new object[] { obj.EnteredText, item, lookupArgs.GridBoundPropertyName, lookupArgs.LookupPropertyOfInterest, null, null,false });
        }

        private class LookupArgs
        {
            public string GridBoundPropertyName { get; set; }
            public string LookupPropertyOfInterest { get; set; }
            public Type LookupType { get; set; }
        }
    }
}
