/*
 * Copies up to nine special handling codes from an FWB message into the SpecialHandlingCode1 to
 * SpecialHandlingCode9 properties of the header's SpecialHandling entity. A null or empty code
 * array leaves the header unchanged. Otherwise a SpecialHandling entity is created if the header
 * lacks one. Each array position i is then written by reflection to the property named with i + 1.
 */
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment25SpecialHandlingDetailsFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment25SpecialHandlingDetailsFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                        IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 25 (Special Handling Details)"));

            // A null array and an empty array both end here, so no SpecialHandling entity is
            // created for them.
            if (fwbMessageDetails.specialHandlingDetails == null || !fwbMessageDetails.specialHandlingDetails.Any())
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.specialHandlingDetails))));

            if (airWaybill.SpecialHandling == null)
            {
                airWaybill.SpecialHandling = m_DomainEntitiesProvider.CreateSequoiaEntity<ISpecialHandling>();
            }


            ISpecialHandling specialHandling = airWaybill.SpecialHandling;

            for (int i = 0; i < fwbMessageDetails.specialHandlingDetails.Length; i++)
            {
                // Positions 0 to 8 fill codes 1 to 9; with eleven entries, entries ten and eleven
                // are dropped.
                if (i == 9)
                {
                    break;
                }

                // When no property has the built name, the null-conditional call skips the write
                // silently. Code slots beyond the array length keep their previous values, so two
                // entries set codes 1 and 2 and leave codes 3 to 9 as they were.
                specialHandling.GetType().GetProperty(string.Format("SpecialHandlingCode{0}", i + 1))
                        ?.SetValue(specialHandling, fwbMessageDetails.specialHandlingDetails[i], null);
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 25 (Special Handling Details)"));
        }
    }
}
