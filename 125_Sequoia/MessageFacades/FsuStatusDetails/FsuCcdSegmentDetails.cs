/*
 * Builds the CCD entry of an FSU status summary from a customs-cleared segment: a fixed code and a
 * sentence naming the clearance airport, day and month, and the time when one is given.
 */
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// Translates CargoImpFsaFsuCcdCustomsClearedSegment instances into corresponding
    /// FSU status summary information.
    /// </summary>
    public class FsuCcdSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Gets the FsuStatusDetailsObject instance which represents the status details 
        /// associated with the given CargoImpFsaFsuCcdCustomsClearedSegment.
        /// </summary>
        /// <param name="segment">The CargoImpFsaFsuCcdCustomsClearedSegment.</param>
        /// <returns>An FsuStatusDetailsObject.</returns>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // The 'as' cast maps any other segment type to null, so wrong types and null fall
            // under the one check.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuCcdCustomsClearedSegment, "segment");

            CargoImpFsaFsuCcdCustomsClearedSegment ccdSegment = (CargoImpFsaFsuCcdCustomsClearedSegment) segment;

            return new FsuStatusDetailsObject
                {
                    Code = "CCD",
                    Description = GetDescription(ccdSegment)
                };
        }

        private string GetDescription(CargoImpFsaFsuCcdCustomsClearedSegment segment)
        {
            // An empty or null time selects the shorter sentence, so no dangling "at" is printed.
            if (string.IsNullOrEmpty(segment.DateTime.Time))
            {
                // E.g. airport ABC, day 3, month APR gives "Cleared by the Customs authorities at
                // ABC on 3 APR.".
                return string.Format
                    (
                    "Cleared by the Customs authorities at {0} on {1} {2}.",
                    segment.AirportOfClearance,
                    segment.DateTime.Day,
                    segment.DateTime.Month
                    );
            }

            // With time 0930 the same values give "... on 3 APR at 0930.".
            return string.Format
                    (
                    "Cleared by the Customs authorities at {0} on {1} {2} at {3}.",
                    segment.AirportOfClearance,
                    segment.DateTime.Day,
                    segment.DateTime.Month,
                    segment.DateTime.Time
                    );
        }
    }
}
