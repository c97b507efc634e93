/*
 * Copies the sender reference segment of a parsed FWB message onto an air waybill header. It
 * creates the shared FwbData parent and its sender-reference child only when they are missing, so
 * existing ones are reused. The office and participant airport codes are turned into location
 * lookups. Each code is first passed through EscapeFilterLiteral and then placed in a quoted
 * filter string. The office address block and the participant identification block are each
 * optional and are mapped independently of each other.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public class Segment20SenderReferenceFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        /// <summary>
        /// Creates the FwbData parent and the sender-reference child entities when the header does
        /// not already have them.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Resolves airport codes into location lookup entities from a filter expression string.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Used only to render the source segment as XML for the debug log.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors and Destructors

        public Segment20SenderReferenceFwbMapper(
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService,
            IXmlSerialization xmlSerialization)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            this.m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region Interface Implementations

        #region IAirWaybillHeaderFwbMapper

        /// <summary>
        /// Both arguments must be non-null, since the first dereference of either would throw. When
        /// senderReference is absent, the header is left untouched, including any FwbData it
        /// already has.
        /// </summary>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 20 (Sender Reference)"));

            if (fwbMessageDetails.senderReference == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));

                return;
            }

            // There is data and it's needed see "13.18 Sender Reference FWB\20-Sender Reference Sample fwb16.txt"):            

            if (airWaybill.FwbData == null)
            {
                // A parent Data object (of type IFwbData) must be created

                airWaybill.FwbData = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            // Checking for an existing child keeps the object set by an earlier run instead of
            // replacing it. Only the fields mapped below are overwritten.
            if (airWaybill.FwbData.SenderReferenceFwbData == null)
            {
                // A child Data object (of type IFwbSenderReferenceData) must be created

                airWaybill.FwbData.SenderReferenceFwbData = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbSenderReferenceData>();
            }

            // Perform the mapping

            Logger.Debug(
                x =>
                x.Message(
                    string.Format("Mapping from [{0}]", this.m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.senderReference)))
                );

            // Assigned unconditionally, so a missing file reference clears any earlier value on a
            // reused child object.
            airWaybill.FwbData.SenderReferenceFwbData.OfficeFileReference =
                fwbMessageDetails.senderReference.FileReference;

            // The location and both designators are written only when an office address is
            // present. Otherwise any previous values stay in place.
            if (fwbMessageDetails.senderReference.OfficeMessageAddress != null)
            {
                // Example: airport code ABC produces the filter IataPortCode = 'ABC', and the
                // single matching lookup becomes OfficeLocation.
                airWaybill.FwbData.SenderReferenceFwbData.OfficeLocation =
                    this.m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IUnLocationLookup>(
                        string.Format(
                            "IataPortCode = '{0}'",
                            EscapeFilterLiteral(fwbMessageDetails.senderReference.OfficeMessageAddress.airportCode)));

                airWaybill.FwbData.SenderReferenceFwbData.OfficeCompanyDesignator =
                    fwbMessageDetails.senderReference.OfficeMessageAddress.companyDesignator;

                airWaybill.FwbData.SenderReferenceFwbData.OfficeFunctionDesignator =
                    fwbMessageDetails.senderReference.OfficeMessageAddress.officeFunctionDesignator;
            }

            // Handled separately from the office address, so either block may appear without the
            // other.
            if (fwbMessageDetails.senderReference.ParticipantIdentification != null)
            {
                airWaybill.FwbData.SenderReferenceFwbData.ParticipantLocation =
                    this.m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IUnLocationLookup>(
                        string.Format(
                            "IataPortCode = '{0}'",
                            EscapeFilterLiteral(fwbMessageDetails.senderReference.ParticipantIdentification.airportCode)));

                airWaybill.FwbData.SenderReferenceFwbData.ParticipantCode =
                    fwbMessageDetails.senderReference.ParticipantIdentification.participantCode;

                airWaybill.FwbData.SenderReferenceFwbData.ParticipantIdentifier =
                    fwbMessageDetails.senderReference.ParticipantIdentification.participantIdentifier;
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 20 (Sender Reference)"));
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so the value cannot end the quoted literal early. For example,
        /// O'X becomes O''X, which gives IataPortCode = 'O''X'. The parameter is object, so any
        /// value is first converted with Convert.ToString.
        /// </summary>
        private static string EscapeFilterLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion
    }
}
