/*
 * Translates an FRN message into one of two targets, chosen by the type of the first populate
 * argument. For an ErtsInventory record, the agent is looked up again from the message's agent
 * code and the modified time is stamped. For an XDocument report, a reportType element is found or
 * created and its code and name attributes are set to the renominate request values. Sender,
 * renominated agent and master child elements are then appended under it, followed by house and
 * split elements when those values exist. The message must be assigned through Message before
 * Translate runs.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Frn;
using FensaFen.Persistence;

using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CimFrnMessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// The setter keeps the value only when it is an FrnMessage. Any other type is stored as
        /// null through the as cast, so the Guard check in Translate rejects it.
        /// </summary>
        private FrnMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set { m_Message = value as FrnMessage; }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<FrnMessage>(m_Message);
            Guard.Check.ArgumentNotNullString(gateway, "gateway");

            var frnMessage = Message as FrnMessage;

            // Only the first populate argument is read. Anything that is not an ErtsInventory goes
            // down the XDocument path, where a non-XDocument becomes null through the as cast.
            if (objectsToPopulate[0] is ErtsInventory)
            {
                UpdateErtsInventoryRecord(objectsToPopulate[0] as ErtsInventory, frnMessage);
            }
            else
            {
                PopulateXDocument(objectsToPopulate[0] as XDocument, frnMessage);
            }
        }

        private static void PopulateXDocument(XDocument objectToPopulate, FrnMessage frnMessage)
        {
            // Only the first reportType element found anywhere in the document is reused. When
            // none exists, a new one with both attributes already set is added directly to the
            // document.
            var reportTypeElement = objectToPopulate.Descendants("reportType").Select(element => element).FirstOrDefault();

            if (reportTypeElement == null)
            {
                reportTypeElement = new XElement("reportType",
                                                 new XAttribute("code", "RenominateRequest"),
                                                 new XAttribute("name", "Request to Renominate"));
                objectToPopulate.Add(reportTypeElement);
            }
            else
            {
                UpdateExistingReportTypeElement(reportTypeElement);
            }

            UpdateExistingDocument(reportTypeElement, frnMessage);
        }

        private static void UpdateExistingReportTypeElement(XElement reportTypeElement)
        {
            var codeAttribute = reportTypeElement.Attributes("code").Select(attribute => attribute).FirstOrDefault();
            if(codeAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("code", "RenominateRequest"));
            }
            else
            {
                codeAttribute.Value = "RenominateRequest";    
            }

            var nameAttribute = reportTypeElement.Attributes("name").Select(attribute => attribute).FirstOrDefault();
            if (nameAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("name", "Request to Renominate"));
            }
            else
            {
                nameAttribute.Value = "Request to Renominate";
            }
        }

        /// <summary>
        /// Children are appended, not replaced, so populating the same reportType element twice
        /// gives duplicate sender, renominatedAgent and master elements.
        /// </summary>
        private static void UpdateExistingDocument(XElement reportTypeElement, FrnMessage frnMessage)
        {
            // The sender value is the last three characters of SenderAddress, so the address needs
            // at least three characters: an address ending in ABC gives the value ABC.
            reportTypeElement.Add(new XElement("sender", new XAttribute("value", frnMessage.SenderAddress.Substring(frnMessage.SenderAddress.Length - 3))));
            reportTypeElement.Add(new XElement("renominatedAgent", new XAttribute("value", frnMessage.AgentCode)));
            // The master value joins arrival airport, shed code, prefix and air waybill, so LHR,
            // X1, 125 and 12345678 give "LHR X1 125-12345678".
            reportTypeElement.Add(new XElement("master", new XAttribute("value", frnMessage.AirportOfArrival + " " + frnMessage.ShedCode + " " + frnMessage.AirlinePrefix + "-" + frnMessage.AirWaybillNumber)));

            // House and split elements are written only for non-empty values, so a message without
            // them produces just sender, renominatedAgent and master.
            if (!string.IsNullOrEmpty(frnMessage.HouseAirwayBillNumber))
            {
                reportTypeElement.Add(new XElement("house", new XAttribute("value", frnMessage.HouseAirwayBillNumber)));
            }
            if (!string.IsNullOrEmpty(frnMessage.SplitNumber))
            {
                reportTypeElement.Add(new XElement("split", new XAttribute("value", frnMessage.SplitNumber)));
            }
        }

        private static void UpdateErtsInventoryRecord(ErtsInventoryDataRow ertsInventory, FrnMessage frnMessage)
        {
            // Agent
            var agentCodeRdbQuery = RdbQueryLibrary.GetAgentCode(frnMessage.AgentCode);
            var agents = ertsInventory.PersistenceManager.GetEntities<Agent>(agentCodeRdbQuery);
            var communityServiceProviderId = CommunityServiceProviderDataRow.CCSUK().CommunityServiceProviderID;
            // With exactly one matching agent, that agent is used. Otherwise the first agent whose
            // CommunityServiceProviderID equals the id from
            // CommunityServiceProviderDataRow.CCSUK() is taken. No agents, or no match, leaves
            // Agent null.
            ertsInventory.Agent = agents.Count == 1 ? agents.First() : agents.FirstOrDefault(
                agent => agent.CommunityServiceProviderID == communityServiceProviderId);

            ertsInventory.ModifiedOn = System.DateTime.Now;
        }
    }
}
