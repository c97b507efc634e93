/*
 * Records one package line for a goods item: shipping marks, a nullable count and the package
 * type, all as unvalidated auto-properties.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;

    public class IcsPackage : IIcsPackage
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string ShippingMarks { get; set; }
        public int? NumberOfPackages { get; set; }
        public string TypeOfPackages { get; set; }
    }
}
