/*
 * Stores up to six code and information string pairs, numbered one to six, as plain properties
 * beside Id and Parent. There is no collection, so a seventh pair has no place, and unset strings
 * stay null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbAccountingInformation : IFwbAccountingInformation
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// A Code and an Information with the same number belong together.
        /// </summary>
        public string Code1 { get; set; }

        public string Information1 { get; set; }

        public string Code2 { get; set; }

        public string Information2 { get; set; }

        public string Code3 { get; set; }

        public string Information3 { get; set; }

        public string Code4 { get; set; }

        public string Information4 { get; set; }

        public string Code5 { get; set; }

        public string Information5 { get; set; }

        public string Code6 { get; set; }

        public string Information6 { get; set; }
    }
}
