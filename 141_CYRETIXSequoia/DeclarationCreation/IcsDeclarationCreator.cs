/*
 * Registers ICS2 declaration creation as an option in the declaration creation list through fixed
 * metadata: group, sub-group and its order, display text, export type, air transport only, and the
 * privilege key required. No creation work happens here. Create passes the source objects to
 * whichever handler subscribes to CreateIcsDeclarationEvent on the event aggregator.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Constants;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public class IcsDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IEventAggregator m_EventAggregator;
        public string GroupName
        {
            get { return "Safety and Security"; }
        }

        public string SubGroupName
        {
            get { return "Exports"; }
        }

        public int SubGroupOrder
        {
            get { return 200; }
        }

        public string DisplayText
        {
            get { return "ICS2 Declaration"; }
        }

        public string DeclarationType
        {
            get { return "Export"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return true; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            // Same text as ActionCommandNames.CreateIcsDeclaration, repeated here as a literal.
            get { return "action://safetyandsecurity/ics2/declaration/create"; }
        }

        public bool IsImportDeclarationType
        {
            get { return false; }
        }

        public bool IsExportDeclarationType
        {
            get { return true; }
        }
        public bool OnlyShownWhenCreatingFromJob
        {
            get { return false; }
        }

        public bool OmitWhenCreatingFromJob
        {
            get { return true; }
        }

        public TransportTypeEnum ApplicableTransportTypes
        {
            get { return TransportTypeEnum.Air; }
        }

        public IcsDeclarationCreator(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Returns true whether or not any subscriber handles the event; the enumerable is handed
        /// on as given and is not enumerated here.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            m_EventAggregator.GetEvent<CreateIcsDeclarationEvent>().Publish(new CreateIcsDeclarationEventPayload(){ObjectsToCreateFrom = objectsToCreateFrom});

            return true;
        }
    }
}
