/*
 * Turns an agent inventory record and the logged-in user into ready-made display strings for a
 * consignment report. The constructor is the only place values are set: it reads the inventory's
 * navigation properties, runs three data converters and fills resource captions. The properties
 * therefore keep the values from the moment of construction, including the print time.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.ConsignmentReport
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using System;
    using FensaFen.UI;

    internal class ConsignmentReportDataObject
    {
        public AgentInventory AgentInventory { get; private set; }
        public string ConsignmentReference { get; private set; }
        public string Author { get; private set; }
        public string Company { get; private set; }
        public string PrintedOn { get; private set; }
        public string AgentName { get; private set; }
        public string Origin { get; private set; }
        public string Destination { get; private set; }
        public string Carrier { get; private set; }
        public string Shed { get; private set; }
        public string Weight { get;  private set; }
        public string Flight { get; private set; }
        public string CustomsAction { get; private set; }
        public string DeclarationUcr { get; private set; }
        public AcceptanceSummary LatestResponse { get; private set; }
        public string EntryNumber { get; private set; }

        /// <summary>
        /// Every related object reached here (Agent, the origin and destination locations, carrier,
        /// shed, Declaration and its SadHeader, and the user's Site and Organisation) is
        /// dereferenced without a check, so a missing one throws NullReferenceException before
        /// construction finishes.
        /// </summary>
        public ConsignmentReportDataObject(AgentInventory agentInventory, IPersistenceController persistenceController)
        {
            this.AgentInventory = agentInventory;

            var agentInventoryConsignmentDetailDataConverter = new AgentInventoryConsignmentDetailDataConverter();
            // Strips every slash from the converter's text, so for example a formatted reference
            // of ABC/123 becomes ABC123.
            this.ConsignmentReference = ((string)agentInventoryConsignmentDetailDataConverter.Format(typeof(string), agentInventory)).Replace("/", "");

            this.Author = string.Format(Resources.PrintedByCaption, persistenceController.LoggedInUser.UserName, agentInventory.Agent.Code);

            this.Company = persistenceController.LoggedInUser.Site.Organisation.OrganisationName;

            // Uses local time with a two-digit day, abbreviated month name, four-digit year and
            // 24-hour clock; month names follow the current culture.
            this.PrintedOn = string.Format(Resources.PrintedOnCaption, System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss"));

            this.AgentName = String.Format("{0} ({1})", agentInventory.Agent.AgentName, agentInventory.Agent.Code);

            this.Origin = String.Format("{0} ({1})", agentInventory.OriginUnLocation.Name, agentInventory.OriginUnLocation.IataPortCode);

            this.Destination = String.Format("{0} ({1})", agentInventory.DestinationUnLocation.Name, agentInventory.DestinationUnLocation.IataPortCode);

            this.Carrier = String.Format("{0} ({1})", agentInventory.AirCarrier.Name, agentInventory.AirCarrier.Code);

            this.Shed = String.Format("{0} ({1})", agentInventory.Shed.Name, agentInventory.Shed.Code);

            this.Weight = string.Format("{0} Kg", agentInventory.GrossWeight);

            // Carrier code and flight number are joined with no separator, so code XY and number
            // 123 give XY123.
            this.Flight = String.Format("{0}{1}", agentInventory.AirCarrier.Code, agentInventory.FlightNumber);

            this.DeclarationUcr = agentInventory.Declaration.DeclarationUcr;

            var declarationEntryReferenceDataConverter = new DeclarationEntryReferenceDataConverter();
            // The as-cast leaves EntryNumber null when the converter returns anything other than a
            // string; CustomsAction below behaves the same way.
            this.EntryNumber = declarationEntryReferenceDataConverter.Convert(agentInventory.Declaration) as string;

            this.LatestResponse = agentInventory.Declaration.SadHeader.AcceptanceSummary;

            var customsStatusDataConverter = new CustomsStatusDataConverter();
            this.CustomsAction = customsStatusDataConverter.Convert(agentInventory) as string;
        }
    }
}
