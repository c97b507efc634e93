/*
 * Declares a customs office by reference number with a nullable expected arrival time named as
 * UTC; the declaration holds one as CustomsOfficeFirstEntry.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityCustomsOffice : ISequoiaEntity, IUniqueIdentifier
    {
        string ReferenceNumber { get; set; }
        Nullable<DateTime> ExpectedDateOfArrivalUtc { get; set; }
    }
}
