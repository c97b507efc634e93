/*
 * Holds a place given by UNLocode, country and location text, used for both the loading and the
 * unloading place.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcPlaceOfLoadingReportData
    {
        public string UNLocode { get; set; }
        public string Country { get; set; }
        public string Location { get; set; }
    }
}
