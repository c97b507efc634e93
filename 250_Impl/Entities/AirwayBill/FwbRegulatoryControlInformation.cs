/*
 * A small mutable record that holds regulatory control information for an air waybill. It pairs a
 * country lookup with three separate identifier strings, none of which is validated here.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRegulatoryControlInformation : IFwbRegulatoryControlInformation
    {
        #region IFwbRegulatoryControlInformation Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Country is a lookup object, not a code string, and it is null until assigned.
        /// </summary>
        public ICountryLookup Country { get; set; }

        public string InformationIdentifier { get; set; }

        public string ControlInformationIdentifier { get; set; }

        public string RegulatoryControlInformationIdentifier { get; set; }

        #endregion
    }
}
