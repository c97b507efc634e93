/*
 * Builds a CUKFSR FSN message from an ErtsInventory record. PopulateMessage checks the message
 * type and business object, then Populate validates four required inventory fields, throwing
 * InvalidOperationException if any is null or empty. Only when all are present does it write the
 * BGM and LOC fields, the optional house and split references, and last the recipient ID looked up
 * from the destination port and shed code.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cukfsr
{
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr;
    using CYRETIX.Common;

    public class CukfsrfsnPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            ValidateParameters(ediMessage, businessObject);

            var fsnMessage = ediMessage as CukfsrfsnMessage;
            var inventoryRecord = businessObject as ErtsInventory;
            
            Populate(fsnMessage, inventoryRecord);
        }

        private static void ValidateParameters(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CukfsrfsnMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<ErtsInventory>(businessObject);
        }

        /// <summary>
        /// Validation runs before any field is set, so a record missing a required field leaves the
        /// message unchanged.
        /// </summary>
        private static void Populate(CukfsrMessage message, ErtsInventory ertsInventory)
        {
            // Check mandatory fields from ErtsInventory
            ValidateManadatoryFields(ertsInventory);
            
            SetMandatoryFields(ertsInventory, message);
            SetOptionalFields(ertsInventory, message);
            SetRecipientId(ertsInventory, message);
        }

        private static void SetMandatoryFields(ErtsInventory ertsInventory, CukfsrMessage message)
        {
            // Every message built by this populator carries the fixed indicator FSN.
            message.BgmBeginningOfMessage.ResponseRequiredIndicator = "FSN";
            message.BgmBeginningOfMessage.AirlinePrefix = ertsInventory.AirWaybillPrefix;
            message.BgmBeginningOfMessage.AirWaybillNumber = ertsInventory.AirWaybillMaster;
            message.LocLocation.ShedCode = ertsInventory.ShedCode;
            message.LocLocation.Airport = ertsInventory.DestinationIataPort;
        }

        /// <summary>
        /// The ErtsInventory is passed here as an ErtsInventoryDataRow; null house or split
        /// references are written as empty strings, so these fields are never null.
        /// </summary>
        private static void SetOptionalFields(ErtsInventoryDataRow ertsInventory, CukfsrMessage message)
        {
            message.BgmBeginningOfMessage.HouseAirWaybillNumber = ertsInventory.AirWaybillHouse ?? string.Empty;
            message.BgmBeginningOfMessage.SplitNumber = ertsInventory.AirWaybillSplitReference ?? string.Empty;
        }

        private static void SetRecipientId(ErtsInventory ertsInventory, CukfsrMessage message)
        {
            var codeLookup = new CodeLookupImpl();
            // The key is the port followed directly by the shed code with no separator, for
            // example port LHR and shed ABC give LHRABC; both parts have already been checked as
            // non-empty.
            var airportShedCode = ertsInventory.DestinationIataPort + ertsInventory.ShedCode;
            // A new CodeLookupImpl is created for each message, and the lookup combines the Ccsuk
            // value, the Shed code type and the message's own type with the key.
            message.ComCommunicationContacts.RecipientId = codeLookup.LookupPima("Ccsuk", airportShedCode, CodeType.Shed, message.MessageType);
        }

        /// <summary>
        /// The fields are checked in the order prefix, master, shed, port, so only the first
        /// missing one is named in the exception.
        /// </summary>
        private static void ValidateManadatoryFields(ErtsInventory ertsInventory)
        {
            if (String.IsNullOrEmpty(ertsInventory.AirWaybillPrefix))
                throw new InvalidOperationException("Field ErtsInventory.AirWaybillPrefix is needed to send an FSN message.");
            
            if (String.IsNullOrEmpty(ertsInventory.AirWaybillMaster))
                throw new InvalidOperationException("Field ErtsInventory.AirWaybillMaster is needed to send an FSN message.");
            
            if (String.IsNullOrEmpty(ertsInventory.ShedCode))
                throw new InvalidOperationException("Field ErtsInventory.ShedCode is needed to send an FSN message.");            

            if (String.IsNullOrEmpty(ertsInventory.DestinationIataPort))
                throw new InvalidOperationException("Field ErtsInventory.DestinationIataPort is needed to send an FSN message.");            
        }
    }
}
