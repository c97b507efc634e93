/*
 * Sets up the shared lookup editor base for stock party columns. The caller supplies the lookup
 * property name, the event aggregator is resolved once from the Unity container, and
 * HandleQuestionMark is switched on in the constructor. The two overrides only return those stored
 * values.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository
{
    public class StockPartyLookupRepositoryHandler : LookupRepositoryBase
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly string m_LookupPropertyName;

        public StockPartyLookupRepositoryHandler(IUnityContainer unityContainer, string lookupIdentifier)
        {
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>();
            // The identifier passed by the caller is stored unchanged and later returned as
            // LookupPropertyName.
            m_LookupPropertyName = lookupIdentifier;
            HandleQuestionMark = true;
        }

        protected override IEventAggregator EventAggregator {
            get { return m_EventAggregator; }
        }

        protected override string LookupPropertyName {
            get { return m_LookupPropertyName; }
        }
    }
}
