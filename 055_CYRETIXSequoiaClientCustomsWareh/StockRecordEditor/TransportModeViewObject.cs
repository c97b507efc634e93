/*
 * Wraps a transport mode lookup for display. The constructor copies Id, Code and Description from
 * the given lookup and keeps the lookup itself as WrappedEntity. Both DisplayValue and ToString
 * give "Code - Description".
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class TransportModeViewObject : ITransportModeLookup
    {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string DisplayValue => $"{Code} - {Description}";

        public ITransportModeLookup WrappedEntity { get; private set; }

        /// <summary>
        /// Parent is not copied and stays null, and later edits change only these copied values,
        /// not the wrapped lookup.
        /// </summary>
        public TransportModeViewObject(ITransportModeLookup lookup)
        {
            WrappedEntity = lookup;
            Id = lookup.Id;
            Code = lookup.Code;
            Description = lookup.Description;
        }

        public override string ToString()
        {
            return DisplayValue;
        }
    }
}
