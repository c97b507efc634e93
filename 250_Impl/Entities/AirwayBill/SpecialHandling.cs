/*
 * Special handling codes for an air waybill, held in nine fixed numbered slots rather than a list.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class SpecialHandling : ISpecialHandling
    {
        #region ISpecialHandling Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Any slot may be null, and gaps between filled slots are allowed. A caller that wants the
        /// codes as a list has to skip the nulls itself.
        /// </summary>
        public string SpecialHandlingCode1 { get; set; }

        public string SpecialHandlingCode2 { get; set; }

        public string SpecialHandlingCode3 { get; set; }

        public string SpecialHandlingCode4 { get; set; }

        public string SpecialHandlingCode5 { get; set; }

        public string SpecialHandlingCode6 { get; set; }

        public string SpecialHandlingCode7 { get; set; }

        public string SpecialHandlingCode8 { get; set; }

        public string SpecialHandlingCode9 { get; set; }

        #endregion
    }
}
