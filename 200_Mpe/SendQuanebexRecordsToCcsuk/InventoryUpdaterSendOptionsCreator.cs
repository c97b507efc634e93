/*
 * Builds send options for a CUSCAR message of the caller's subtype addressed to CCSUK, sent from
 * the context's sender code as carrier to the fixed party COMMDB, with automatic sending.
 */
using CYRETIX.Sequoia.Mpe.Common.Messages;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk {
    internal class InventoryUpdaterSendOptionsCreator {
        /// <summary>
        /// Only SenderCode is read from the context.
        /// </summary>
        internal EdiMessageSendOptions MakeSendOptions(InventoryUpdaterInformation context, string subType) {
            var descriptionCcsukHgv = new EdiMessageTypeInformation("CUSCAR", subType, "CCSUK");

            var sendInformation = new EdiMessageSendInformation(
                new EdiMessagePartyInformation(EdiMessages.CodeLookup.CodeType.Carrier, context.SenderCode),
                new EdiMessagePartyInformation(EdiMessages.CodeLookup.CodeType.Ccsuk, "COMMDB"),
                MessageSender.SendAction.Auto);

            return new EdiMessageSendOptions(descriptionCcsukHgv, sendInformation);
        }
    }
}
