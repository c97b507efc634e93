/*
 * Turns the error-detail segments of a CUSRES message into SadErrorResponse records or
 * errorMessage XML elements. It also turns UKCRES amended-value segments into header and item
 * amendment responses. For error segments, both entry points first try to rebuild the original
 * CUSDEC by loading a MessageLog keyed by the message's OriginalMessageIdentifier, and the
 * resulting parser maps each error's segment number to a goods item number. When that lookup
 * yields nothing or throws, the errors are still translated, just without an item number.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    internal static class ErpSegmentTranslator
    {
        /// <summary>
        /// Adds one SadErrorResponse per entry in ErrorDetails, in order, and builds the parser
        /// once for the whole loop. Element and component numbers go through Convert.ToByte, so
        /// values above 255 raise an OverflowException.
        /// </summary>
        internal static void TranslateErpSegments(SadResponse sadResponse, CusresMessage message)
        {
            var cusdecMessageParser = GetCusdecMessageParser(message);

            foreach (var erpSegment in message.ErrorDetails)
            {
                var errorResponse = sadResponse.AddNewSadErrorResponse();

                errorResponse.ElementNumber = System.Convert.ToByte(erpSegment.ElementNumber);
                errorResponse.ComponentNumber = System.Convert.ToByte(erpSegment.ComponentNumber);
                errorResponse.SegmentTag = erpSegment.SegmentTag;
                errorResponse.SegmentNumber = System.Convert.ToInt32(erpSegment.SegmentNumber);
                errorResponse.ErrorCode = erpSegment.ErrorCode.Code;
                errorResponse.ErrorText = erpSegment.ErrorText.Text;

                ////Finds a corresponding item number based on the original message position.
                if (cusdecMessageParser != null)
                {
                    // The segment number stored in SegmentNumber is also the lookup key.
                    // ItemNumber is not assigned here when no parser exists.
                    errorResponse.ItemNumber = cusdecMessageParser.GetItemNumberFromMessagePosition(System.Convert.ToInt32(erpSegment.SegmentNumber));
                }
            }
        }

        /// <summary>
        /// Writes one errorMessage element per error segment whose ErrorText is not null; segments
        /// without text produce nothing. The last argument becomes null through ?. when no parser
        /// is available.
        /// </summary>
        internal static void HandleErpSegments(XContainer reportHeader, CusresMessage message)
        {
            var cusdecMessageParsser = GetCusdecMessageParser(message);

            var errorDescriptions = message.ErrorDetails.Where(erpSegment => erpSegment.ErrorText != null);

            foreach (var erpSegment in errorDescriptions)
            {
                XmlPopulator.PopulateElement(
                    reportHeader,
                    "errorMessage",
                    "value",
                    erpSegment.ErrorText.Text,
                    cusdecMessageParsser?.GetItemNumberFromMessagePosition(System.Convert.ToInt32(erpSegment.SegmentNumber)));
            }
        }

        /// <summary>
        /// Returns null when there is no identifier, when the lookup gives no business object, when
        /// the stored Message is empty, or when lookup or parsing throws. Both callers treat null
        /// as having no item numbers.
        /// </summary>
        private static CusdecMessageParser GetCusdecMessageParser(CusresMessage message)
        {
            try
            {
                var originalMessage = GetOriginalMessage(message);

                if (BusinessObjectFunctions.IsBusinessObjectNull(originalMessage) || string.IsNullOrEmpty(originalMessage.Message))
                {
                    return null;
                }

                return new CusdecMessageParser(originalMessage.Message);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Each call creates a new persistence manager, and it runs a query only when
        /// OriginalMessageIdentifier is non-empty.
        /// </summary>
        private static MessageLog GetOriginalMessage(CusresMessage message)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            if (!string.IsNullOrEmpty(message.OriginalMessageIdentifier))
            {
                return persistenceManager.GetEntity<MessageLog>(RdbQueryLibrary.GetOriginalMessageLog(message.OriginalMessageIdentifier));
            }

            return null;
        }

        internal static void TranslateHeaderErpSegments(SadAcceptanceResponse sadResponse, UkcresMessage message)
        {
            foreach (var erpSegment in message.AmendedHeaderValues)
            {
                var amendmentResponse = sadResponse.AddNewAmendmentResponse();

                amendmentResponse.Label = erpSegment.AmendmentLabel;
                amendmentResponse.IsHeader = true;
                amendmentResponse.PreviousIntegerValue = System.Convert.ToInt32(erpSegment.OldInteger);
                amendmentResponse.CurrentIntegerValue = System.Convert.ToInt32(erpSegment.NewInteger);
                amendmentResponse.PreviousQuantity = System.Convert.ToDouble(erpSegment.OldQuantity);
                amendmentResponse.CurrentQuantity = System.Convert.ToDouble(erpSegment.NewQuantity);
                amendmentResponse.PreviousAmount = System.Convert.ToDouble(erpSegment.OldValue);
                amendmentResponse.CurrentAmount = System.Convert.ToDouble(erpSegment.NewValue);
                amendmentResponse.PreviousCharacters = erpSegment.OldCharacters;
                amendmentResponse.CurrentCharacters = erpSegment.NewCharacters;
            }
        }

        /// <summary>
        /// Uses the same field mapping as TranslateHeaderErpSegments, but reads the CST segment's
        /// AmendedItemValuesCollection and sets IsItem instead of IsHeader.
        /// </summary>
        internal static void TranslateItemErpSegments(ItemResponse itemResponse, UkcresCstSegment segment)
        {
            foreach (var erpSegment in segment.AmendedItemValuesCollection)
            {
                var amendmentResponse = itemResponse.AddNewItemAmendmentResponse();

                amendmentResponse.Label = erpSegment.AmendmentLabel;
                amendmentResponse.IsItem = true;
                amendmentResponse.PreviousIntegerValue = System.Convert.ToInt32(erpSegment.OldInteger);
                amendmentResponse.CurrentIntegerValue = System.Convert.ToInt32(erpSegment.NewInteger);
                amendmentResponse.PreviousQuantity = System.Convert.ToDouble(erpSegment.OldQuantity);
                amendmentResponse.CurrentQuantity = System.Convert.ToDouble(erpSegment.NewQuantity);
                amendmentResponse.PreviousAmount = System.Convert.ToDouble(erpSegment.OldValue);
                amendmentResponse.CurrentAmount = System.Convert.ToDouble(erpSegment.NewValue);
                amendmentResponse.PreviousCharacters = erpSegment.OldCharacters;
                amendmentResponse.CurrentCharacters = erpSegment.NewCharacters;
            }
        }
    }
}
