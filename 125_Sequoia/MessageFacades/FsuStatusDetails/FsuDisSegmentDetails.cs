using System;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;
using System.Reflection;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// This class deals with the creation of the status details for a segment that has been identified as an FSU/DIS segment.
    /// </summary>
    public class FsuDisSegmentDetails : IFsuStatusDetails
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Given a valid ICargoImpSegment this method will create a new FsuStatusDetailsObject with all its content filled as
        /// appropriate for this particular status details.  The segment MUST be able to be cast to type CargoImpFsaFsuDisDiscrepancySegment or 
        /// exceptions will be thrown and this method should not be called.
        /// </summary>
        /// <param name="segment">The ICargoImpSegment to be deserialised into a FsuStatusDetailsObject.</param>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            Check.ArgumentNotNull(segment as CargoImpFsaFsuDisDiscrepancySegment, "segment");

            FsuStatusDetailsObject returnObject = new FsuStatusDetailsObject();
            returnObject.Code = "DIS";

            Populate(returnObject, segment as CargoImpFsaFsuDisDiscrepancySegment);
            return returnObject;
        }

        private void Populate(FsuStatusDetailsObject detailsObject, CargoImpFsaFsuDisDiscrepancySegment segment)
        {
            StringBuilder description = new StringBuilder("Discrepancy ");
            switch (segment.DiscrepancyCode.ToUpper())
            {
                case "FDAW":
                    description.Append("FDAW Found air waybill ");
                    break;

                case "FDCA":
                    description.Append("FDCA Found cargo ");
                    break;

                case "MSAW":
                    description.Append("MSAW Missing air waybill ");
                    break;

                case "MSCA":
                    description.Append("MSCA Missing cargo ");
                    break;

                default:
                    description.AppendFormat("[{0} - Unrecognised] ", segment.DiscrepancyCode);
                    Logger.Warn(x => x.Message(string.Format("FSU Discrepancy code [{0}] not recognised", segment.DiscrepancyCode)));
                    break;
            }

            description.AppendFormat("reported at {0}", segment.AirportOfDiscrepancy);
            if (!string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber))
            {
                description.AppendFormat(" (flight {0}{1})", segment.CarrierCode, segment.FlightNumber);
            }

            //this might seem a bit Day-centric, but in actuall fact, the IATA FSA FSU spec only sends us DDMM date format and
            // we don't have time information directly associated with that content.  Sending only time with this FSU/DIS segment as the spec
            // states that its format should be DDMM and so this is all we have
            //the time of the status might be important - sometimes there is a chain of DISs for a given consolidation that all have the same date.
            description.AppendFormat(" on {0} {1}{2}.", segment.DateTime.Day, segment.DateTime.Month, 
                string.IsNullOrEmpty(segment.DateTime.Time) ? string.Empty : 
				string.Format(" at {0}", segment.DateTime.Time));
            
            detailsObject.Description = description.ToString();
        }
    }
}
