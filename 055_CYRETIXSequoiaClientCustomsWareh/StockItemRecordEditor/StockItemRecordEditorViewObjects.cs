// Written for the build: the view objects that the stock item record editor (StockItemRecordEditorViewObject, its grids and
// lookup manager) and the removal list page name, made from the entities they wrap.
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    /// <summary>An AI statement row of the stock item editor: the stock record editor's AI statement view object under the name this editor uses.</summary>
    public class AiStatementViewObject : StockItemAiStatementViewObject
    {
        public AiStatementViewObject(IStockItemAiStatement aiStatement)
            : base(aiStatement)
        {
        }
    }

    /// <summary>A row of the stock item's event history.</summary>
    public class StockEventViewObject
    {
        private readonly IStockRecordEvent m_StockRecordEvent;

        public StockEventViewObject(IStockRecordEvent stockRecordEvent)
        {
            m_StockRecordEvent = stockRecordEvent;
        }

        public DateTime EventTime { get { return m_StockRecordEvent.EventTime; } }

        public string EventType
        {
            get { return m_StockRecordEvent.StockRecordEventTypeLookup == null ? null : m_StockRecordEvent.StockRecordEventTypeLookup.Description; }
        }

        public string Notes { get { return m_StockRecordEvent.Notes; } }

        public string CreatedBy { get { return m_StockRecordEvent.CreatedBy; } }
    }
}

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;

    /// <summary>The removals of a stock record (every item's removals), as the removal list page shows them.</summary>
    public class RemovalListViewObject
    {
        private readonly BindingList<RemovalViewObject> m_Removals = new BindingList<RemovalViewObject>();

        public RemovalListViewObject(IStockRecord stockRecord, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator)
        {
            foreach (var removal in stockRecord.StockItems.Where(x => x.StockRemovals != null).SelectMany(x => x.StockRemovals))
            {
                m_Removals.Add(new RemovalViewObject(removal, domainEntitiesProvider, lookupService, eventAggregator));
            }
        }

        public BindingList<RemovalViewObject> Removals
        {
            get { return m_Removals; }
        }
    }
}
