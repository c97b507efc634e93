/*
 * Copies the agent code, the air waybill identifiers, the arrival airport and the shed code from
 * an AgentInventory business object into an FRN message, one field per numbered item of the layout
 * cited in the comments.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfrn
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Frn;

    public class CimfrnPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<FrnMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<AgentInventory>(businessObject);

            var frnMessage = ediMessage as FrnMessage;
            var inventory = businessObject as AgentInventory;

            // 2.2.1	Agent code
            frnMessage.AgentCode = inventory.RenominateToAgent.Code;

            /* 2.2.2.1	Airline prefix
             * 2.2.2.2	Air waybill no.
             * 2.2.2.3	House air waybill no.
             * 2.2.2.4	Split no. */
            frnMessage.AirlinePrefix = inventory.AirWaybillPrefix;
            frnMessage.AirWaybillNumber = inventory.AirWaybillMaster;
            frnMessage.HouseAirwayBillNumber = inventory.AirWaybillHouse;
            frnMessage.SplitNumber = inventory.AirWaybillSplitReference;

            // 2.2.3	Airport of arrival
            frnMessage.AirportOfArrival = inventory.ReceiptUnLocation.IataPortCode;

            // 2.2.4	Shed code
            frnMessage.ShedCode = inventory.Shed.Code;
        }
    }
}
