/*
 * Describes an import-side safety and security declaration type to the declaration creation menu.
 * It supplies a fixed group, sub-group, label, order, authorisation key, flags and the transport
 * modes the type applies to. When it is chosen, Create does not build the declaration itself.
 * Instead it publishes an event that carries the source objects, and it leaves the actual creation
 * to whatever subscribes to that event.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Events;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationCreation
{
    public class SafetyAndSecurityDeclarationCreator : IDeclarationCreationInfo
    {
        /// <summary>
        /// The aggregator is injected once and used only by Create to reach the creation event.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        public SafetyAndSecurityDeclarationCreator(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public string GroupName
        {
            get { return Resources.SafetyAndSecurityDeclarationCreationGroupName; }
        }

        public string SubGroupName
        {
            get { return "Imports"; }
        }

        public int SubGroupOrder
        {
            get { return 100; }
        }

        public string DisplayText
        {
            get { return "S&S GB Declaration"; }
        }

        public string DeclarationType
        {
            get { return "Import"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return true; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://safetyandsecurity/declaration/create"; }
        }

        public bool IsImportDeclarationType
        {
            get { return true; }
        }

        public bool IsExportDeclarationType
        {
            get { return false; }
        }

        public bool OnlyShownWhenCreatingFromJob
        {
            get { return false; }
        }

        public bool OmitWhenCreatingFromJob
        {
            get { return false; }
        }

        public TransportTypeEnum ApplicableTransportTypes
        {
            // The three modes are combined as flags, so one value reports that sea, road and air
            // all apply.
            get { return TransportTypeEnum.Sea | TransportTypeEnum.Road | TransportTypeEnum.Air; }
        }

        /// <summary>
        /// The sequence passes unchanged into the payload and is not checked or enumerated here, so
        /// an empty or null sequence is forwarded as is.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>().Publish(new CreateSafetyAndSecurityDeclarationEventPayload()
            {
                ObjectsToCreateFrom = objectsToCreateFrom
            });

            // This returns true whether or not any subscriber handled the event.
            return true;
        }
    }
}
