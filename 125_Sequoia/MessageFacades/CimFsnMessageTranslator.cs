/*
 * Copies customs-status details from an FSN message onto an ERTS inventory record or an agent
 * inventory record. The Message setter keeps only an FsnMessage, and Translate checks that type,
 * then picks an update method by the runtime type of the first object passed. If that object is
 * neither type, Translate throws. Both update methods make the same assignments: agent reference,
 * customs status looked up by code through the record's own persistence manager, status text,
 * parsed action time and a local modification time. Nothing is saved here; the caller owns
 * persisting the record.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CimFsnMessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Holds the message already cast to FsnMessage; it is null when a message of any other
        /// type was assigned.
        /// </summary>
        private FsnMessage m_Message;

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            // The `as` cast turns a message of another type into null without an error, so the
            // mismatch only shows up at the type check in Translate.
            set { m_Message = value as FsnMessage; }
        }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // The message type is checked before the gateway and before any record is touched, so
            // a wrong message leaves the target records unchanged.
            Guard.Check.CorrectMessageType<FsnMessage>(m_Message);
            Guard.Check.ArgumentNotNullString(gateway, "gateway");
            var fsnMessage = Message as FsnMessage;
            // Only the first object is examined; any further objects in the array are ignored.
            if (objectsToPopulate[0] is ErtsInventory)
            {
                UpdateErtsInventoryRecord(objectsToPopulate[0] as ErtsInventory, fsnMessage);
                return;
            }

            if(objectsToPopulate[0] is AgentInventory)
            {
                UpdateAgentInventoryRecord(objectsToPopulate[0] as AgentInventory, fsnMessage);
                return;
            }

            // Reached when the first object is neither inventory type, including when it is null.
            throw new System.ArgumentException(string.Format(EdiMessageResources.PassedInBusinessObjectMustBeOfTypeXorY, typeof (ErtsInventory), typeof (AgentInventory)));
        }

        /// <summary>
        /// Updates the agent inventory record.
        /// </summary>
        /// <param name="agentInventory">The agent inventory.</param>
        /// <param name="fsnMessage">The FSN message.</param>
        private static void UpdateAgentInventoryRecord(AgentInventory agentInventory, FsnMessage fsnMessage)
        {
            Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);
            // A null or empty agent reference is stored as an empty string, so the record never
            // receives null here.
            agentInventory.AgentReference = string.IsNullOrEmpty(fsnMessage.AgentReference) ? string.Empty : fsnMessage.AgentReference;
            // The status entity is fetched through the record's own persistence manager, keeping
            // it in the same persistence context as the record it is attached to.
            agentInventory.CustomsStatus = agentInventory.PersistenceManager.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(fsnMessage.CustomsStatusCode));
            agentInventory.CustomsSummaryText = fsnMessage.CustomsStatusText;
            // The action time is parsed in a century, year, month, day, hour and minute layout.
            agentInventory.CustomsSummaryTime = EdiMessageDateTimeConverter.GetDateTime(fsnMessage.DateTimeOfCustomsAction, DateTimeFormat.CenturyYearMonthDayHourMinute);
            // ModifiedOn is stamped with local time, not UTC.
            agentInventory.ModifiedOn = System.DateTime.Now;
        }

        /// <summary>
        /// Updates the erts inventory record.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        /// <param name="fsnMessage">The FSN message.</param>
        private static void UpdateErtsInventoryRecord(ErtsInventory ertsInventory, FsnMessage fsnMessage)
        {
            // This mirrors UpdateAgentInventoryRecord assignment for assignment, so a change to
            // one mapping usually has to be repeated in the other.
            Guard.Check.ValidBusinessObject<ErtsInventory>(ertsInventory);
            ertsInventory.AgentReference = string.IsNullOrEmpty(fsnMessage.AgentReference) ? string.Empty : fsnMessage.AgentReference;
            ertsInventory.CustomsStatus = ertsInventory.PersistenceManager.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(fsnMessage.CustomsStatusCode));
            ertsInventory.CustomsSummaryText = fsnMessage.CustomsStatusText;
            ertsInventory.CustomsSummaryTime = EdiMessageDateTimeConverter.GetDateTime(fsnMessage.DateTimeOfCustomsAction, DateTimeFormat.CenturyYearMonthDayHourMinute);
            ertsInventory.ModifiedOn = System.DateTime.Now;
        }
    }
}
