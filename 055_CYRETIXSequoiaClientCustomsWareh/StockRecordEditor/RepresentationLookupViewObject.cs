/*
 * Wraps a representation lookup for display. It copies Id, Value and Description into its own
 * settable properties, keeps the original as WrappedEntity, and renders as Value, a hyphen, then
 * Description; for example, Value A and Description Agent give "A - Agent". Parent is not copied
 * and starts as null. Setting a copied property leaves WrappedEntity unchanged.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class RepresentationLookupViewObject : IRepresentationLookup
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }

        public string DisplayValue
        {
            get { return $"{Value} - {Description}"; }
        }

        public IRepresentationLookup WrappedEntity { get; private set; }

        public RepresentationLookupViewObject(IRepresentationLookup lookup)
        {
            WrappedEntity = lookup;
            Id = lookup.Id;
            Value = lookup.Value;
            Description = lookup.Description;
        }

        public override string ToString()
        {
            return DisplayValue;
        }
    }
}
