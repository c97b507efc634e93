/*
 * Plain data holder for ICdsCommodityAdditionalCodeLookup with an identifier, parent reference,
 * and Origin, Description and Type strings, but no Code property.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsCommodityAdditionalCodeLookup : ICdsCommodityAdditionalCodeLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Origin { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }
    }
}
