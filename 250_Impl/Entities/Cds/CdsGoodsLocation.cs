/*
 * Describes a configured goods location: its country lookup, type, qualifier and location codes,
 * an identifier, a default shed and a description. IsDefault marks it as the default, and the
 * class itself does not limit how many instances have that flag set.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsGoodsLocation), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsGoodsLocation : ICdsGoodsLocation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Description { get; set; }
        public ICountryLookup GoodsLocationCountry { get; set; }
        public string GoodsLocationType { get; set; }
        public string GoodsLocationQualifier { get; set; }
        public string GoodsLocation { get; set; }
        public IShedLookup DefaultShed { get; set; }
        public bool IsDefault { get; set; }
        public string GoodsLocationIdentifier { get; set; }
    }
}
