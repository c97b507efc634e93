using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates DTM segments for a Cusdec message.
    /// </summary>
    internal static class CusdecDtmPopulator
    {
        #region Public Methods

        /// <summary>
        /// Method to populate a CUSDEC DTM segment with an entity date time instance.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="dateTime">DateTime instance.</param>
        internal static void PopulateCusdecDateSegmentFromDateValue(DtmDateSegment segment,
            DateTime? dateTime)
        {
            segment.Date = dateTime.HasValue
                ? string.Concat(dateTime.Value.Year, PadToLength(dateTime.Value.Month), PadToLength(dateTime.Value.Day))
                : string.Empty;
        }

        /// <summary>
        /// Method to populate a CUSDEC DTM segment with a entity date time instance.
        /// </summary>
        /// <param name="segment">The segment.</param>
        /// <param name="dateTime">DateTime instance.</param>
        internal static void PopulateCusdecDateTimeSegmentFromDateTimeValue(DtmDateTimeSegment segment,
            DateTime? dateTime)
        {
            segment.DateTime = dateTime.HasValue
                ? string.Concat(dateTime.Value.Year,
                       PadToLength(dateTime.Value.Month),
                       PadToLength(dateTime.Value.Day),
                       PadToLength(dateTime.Value.Hour),
                       PadToLength(dateTime.Value.Minute))
                : string.Empty;
        }

        #endregion

        #region Private Methods
        private static string PadToLength(int valueToPad)
        {
            return valueToPad.ToString().PadLeft(2, '0');
        }
        #endregion
    }
}
