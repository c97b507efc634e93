/*
 * References one supporting document by reference number and type; consignments, house
 * consignments and items each keep a list of these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsSupportingDocument : IIcsSupportingDocument
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string ReferenceNumber { get; set; }
        public string Type { get; set; }
    }
}
