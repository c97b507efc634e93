/*
 * Describes one goods item within a house consignment: its number, description, commodity code and
 * CusCode, and gross mass. It also keeps lists of documents, additional information, actors,
 * dangerous goods, packages, passive transport means and transport equipment.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsHouseConsignmentItem : IIcsHouseConsignmentItem
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// A non-nullable int, so unlike most numbers in these entities it cannot be left null and
        /// holds its default until set.
        /// </summary>
        public int GoodsItemNumber { get; set; }
        public string DescriptionOfGoods { get; set; }
        public string CommodityCode { get; set; }
        /// <summary>
        /// Nullable, so null means no mass was given, which is distinct from a mass of zero.
        /// </summary>
        public decimal? GrossMass { get; set; }
        public string CusCode { get; set; }
        /// <summary>
        /// All seven lists start empty so an item can be filled by adding entries; the setters
        /// still accept null.
        /// </summary>
        public List<IIcsSupportingDocument> SupportingDocuments { get; set; } = new List<IIcsSupportingDocument>();
        public List<IIcsAdditionalInformation> AdditionalInformation { get; set; } = new List<IIcsAdditionalInformation>();
        public List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; } = new List<IIcsAdditionalSupplyChainActor>();
        public List<IIcsDangerousGoods> DangerousGoods { get; set; } = new List<IIcsDangerousGoods>();
        public List<IIcsPackage> Packages { get; set; } = new List<IIcsPackage>();
        public List<IIcsPassiveBorderTransportMeans> PassiveBorderTransportMeans { get; set; } = new List<IIcsPassiveBorderTransportMeans>();
        public List<IIcsTransportEquipment> TransportEquipment { get; set; } = new List<IIcsTransportEquipment>();
    }
}
