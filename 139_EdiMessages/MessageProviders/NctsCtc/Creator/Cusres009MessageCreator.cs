/*
 * Builds a 96B CUSRES EDI message from the CancellationDecision part of an NCTS response. Create
 * sets the same directory, message type and association code as Cusres008MessageCreator. It then
 * adds the header segments in a fixed order, an optional NAD for the principal, and lastly a LOC
 * for the departure customs office. Every segment except the NAD is added unconditionally with its
 * qualifier set, and its value is filled only when the source field has one. Absent data therefore
 * produces segments without values, not missing segments. Message.CancellationDecision must be
 * non-null, because every mapper reads it directly.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    public class Cusres009MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Written into the BGM segment by MapBgmSegment, which is the only place this constant is
        /// used.
        /// </summary>
        private const string MrnMessageFunctionCode = "11";

        #region Private Properties

        /// <summary>
        /// Each read creates a new character set instance, so nothing is cached or shared between
        /// messages.
        /// </summary>
        private EdiCharacterSetB EdiCharacterSetB
        {
            get
            {
                return new EdiCharacterSetB();
            }
        }

        #endregion Private Properties

        #region Public Methods And Operators

        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            var cusresMessage = Instantiate96B009CusresMessage(nctsCtcMessage);

            MapHeaderSegments(nctsCtcMessage, cusresMessage);

            MapNadSegmentPrincipal(nctsCtcMessage, cusresMessage);

            MapLocSegmentDepartureCustomsOffice(nctsCtcMessage, cusresMessage);

            return cusresMessage;
        }

        #endregion Public Methods And Operators

        #region Methods

        /// <summary>
        /// Always adds a LOC segment with qualifier "118". DepartureCustomsOffice is copied as it
        /// is, even when null.
        /// </summary>
        private void MapLocSegmentDepartureCustomsOffice(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var locSegment = messageToPopulate.AddLocationDetail();

            locSegment.LocationQualifier = "118";
            locSegment.LocationIdentification.PlaceIdentification = nctsCtcMessage.Message.CancellationDecision.DepartureCustomsOffice;
        }

        /// <summary>
        /// When Principal is null, no name-and-address segment is added. This check is what keeps
        /// MapPrincipal from dereferencing a null principal.
        /// </summary>
        private void MapNadSegmentPrincipal(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            if (nctsCtcMessage.Message.CancellationDecision.Principal != null)
            {
                MapPrincipal(messageToPopulate, nctsCtcMessage);
            }
        }

        private Cusres96BMessage Instantiate96B009CusresMessage(NctsCtcResponseMessage nctsCtcMessage)
        {
            return new Cusres96BMessage(EdiCharacterSetB)
            {
                Directory = "96B",
                MessageType = "CUSRES",
                AssociationAssignedCode = nctsCtcMessage.Message.MessageName
            };
        }

        /// <summary>
        /// The order of these calls sets the order of the Add calls on the message: BGM, GIS "70",
        /// DTM "318", GIS "117", DTM "193", then FTX "ABY".
        /// </summary>
        private void MapHeaderSegments(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            MapBgmSegment(nctsCtcMessage, messageToPopulate);

            /* Cancellation Decision Segments */
            MapGisSegmentCancellationDecision(nctsCtcMessage, messageToPopulate);

            MapDtmSegmentCancellationRequest(nctsCtcMessage, messageToPopulate);

            MapGisSegmentCancellationInitiatedByCustoms(nctsCtcMessage, messageToPopulate);

            MapDtmSegmentCancellationDecisionDate(nctsCtcMessage, messageToPopulate);

            MapFtxSegment(nctsCtcMessage, messageToPopulate);
        }

        private void MapFtxSegment(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            // The ABY segment is always added; with no reason and no language it carries only its
            // qualifier.
            var ftxSegmentFcnReason = messageToPopulate.AddFreeTextSegment();
            ftxSegmentFcnReason.SubjectQualifier = "ABY";

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.CancellationDecision.Reason))
            {
                // The reason is padded to 350 characters and split into five trimmed 70-character
                // slices, so five entries are always added. For a 100-character reason, the
                // entries hold characters 0 to 69, then 70 to 99, then three empty strings.
                // Characters past 350 are dropped.
                var paddedReason = nctsCtcMessage.Message.CancellationDecision.Reason.PadRight(350, ' ');

                var reasonLine1 = paddedReason.Substring(0, 70);
                ftxSegmentFcnReason.AddFreeText(reasonLine1.Trim());

                var reasonLine2 = paddedReason.Substring(70, 70);
                ftxSegmentFcnReason.AddFreeText(reasonLine2.Trim());

                var reasonLine3 = paddedReason.Substring(140, 70);
                ftxSegmentFcnReason.AddFreeText(reasonLine3.Trim());

                var reasonLine4 = paddedReason.Substring(210, 70);
                ftxSegmentFcnReason.AddFreeText(reasonLine4.Trim());

                var reasonLine5 = paddedReason.Substring(280, 70);
                ftxSegmentFcnReason.AddFreeText(reasonLine5.Trim());
            }

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.CancellationDecision.ReasonLanguage))
            {
                ftxSegmentFcnReason.Language = nctsCtcMessage.Message.CancellationDecision.ReasonLanguage;
            }
        }

        private void MapDtmSegmentCancellationDecisionDate(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var dtmSegmentCancellationDecisionDate = messageToPopulate.AddDateTimeDetails();

            // Qualifier "193" is set even when the decision date is null, in which case the period
            // stays unset.
            dtmSegmentCancellationDecisionDate.DateTimeQualifier = "193";

            if(nctsCtcMessage.Message.CancellationDecision.CancellationDecisionDate.HasValue)
            {
                // Written as eight digits (year, month, day) with no time part, unlike the
                // twelve-digit rejection date in Cusres008MessageCreator.
                dtmSegmentCancellationDecisionDate.DateTimePeriod = nctsCtcMessage.Message.CancellationDecision.CancellationDecisionDate.Value.ToString("yyyyMMdd");
            }
        }

        private void MapGisSegmentCancellationInitiatedByCustoms(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var gisSegmentCancellationInitiatedByCustoms = messageToPopulate.AddGuaranteeIndicatorDetail();

            // The qualifier is always set. The indicator is written, with the invariant culture,
            // only when CancellationInitiatedByCustoms has a value.
            gisSegmentCancellationInitiatedByCustoms.CodeListQualifier = "117";

            if(nctsCtcMessage.Message.CancellationDecision.CancellationInitiatedByCustoms.HasValue)
            {
                gisSegmentCancellationInitiatedByCustoms.ProcessingIndicator = nctsCtcMessage.Message.CancellationDecision.CancellationInitiatedByCustoms.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void MapDtmSegmentCancellationRequest(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var dtmSegmentCancellationRequest = messageToPopulate.AddDateTimeDetails();

            // Same pattern as the decision-date DTM: qualifier "318" is always set, and the
            // eight-digit date only when present.
            dtmSegmentCancellationRequest.DateTimeQualifier = "318";

            if(nctsCtcMessage.Message.CancellationDecision.CancellationRequestDate.HasValue)
            {
                dtmSegmentCancellationRequest.DateTimePeriod = nctsCtcMessage.Message.CancellationDecision.CancellationRequestDate.Value.ToString("yyyyMMdd");
            }
        }

        private void MapGisSegmentCancellationDecision(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var gisSegmentCancellationDecision = messageToPopulate.AddGuaranteeIndicatorDetail();

            // Qualifier "70" is always set, and the decision value only when it has one, formatted
            // with the invariant culture.
            gisSegmentCancellationDecision.CodeListQualifier = "70";

            if(nctsCtcMessage.Message.CancellationDecision.CancellationDecision.HasValue)
            {
                gisSegmentCancellationDecision.ProcessingIndicator = nctsCtcMessage.Message.CancellationDecision.CancellationDecision.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void MapBgmSegment(NctsCtcResponseMessage nctsCtcMessage, Cusres96BMessage messageToPopulate)
        {
            var bgmSegment = messageToPopulate.AddBgmSegment();

            // Unlike Cusres008MessageCreator, this BGM also carries a message function code.
            bgmSegment.MessageFunctionCode = MrnMessageFunctionCode;
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;
        }

        /// <summary>
        /// Takes the message first, unlike the other mappers. Callers must make sure Principal is
        /// non-null, as MapNadSegmentPrincipal does.
        /// </summary>
        private void MapPrincipal(Cusres96BMessage messageToPopulate, NctsCtcResponseMessage nctsCtcMessage)
        {
            var mappedNadSegmentPrincipal = messageToPopulate.AddNameAndAddressDetail();

            mappedNadSegmentPrincipal.CodeListQualifier = "AF";
            mappedNadSegmentPrincipal.PartyIdentification = nctsCtcMessage.Message.CancellationDecision.Principal.TradersIdentityNumber;
            mappedNadSegmentPrincipal.PartyNameLine1 = nctsCtcMessage.Message.CancellationDecision.Principal.Name;
            mappedNadSegmentPrincipal.StreetAndNumberLine1 = nctsCtcMessage.Message.CancellationDecision.Principal.Street;
            mappedNadSegmentPrincipal.CityName = nctsCtcMessage.Message.CancellationDecision.Principal.City;
            mappedNadSegmentPrincipal.Postcode = nctsCtcMessage.Message.CancellationDecision.Principal.PostCode;
            mappedNadSegmentPrincipal.CountryCode = nctsCtcMessage.Message.CancellationDecision.Principal.Country;
            // The second party-name field takes the decision's HolderIdentifier, not a principal
            // field. The sub-entity field takes the principal's address language.
            mappedNadSegmentPrincipal.PartyNameLine2 = nctsCtcMessage.Message.CancellationDecision.HolderIdentifier;
            mappedNadSegmentPrincipal.CountrySubEntityIdentification = nctsCtcMessage.Message.CancellationDecision.Principal.AddressLanguage;
        }

        #endregion Methods
    }
}
