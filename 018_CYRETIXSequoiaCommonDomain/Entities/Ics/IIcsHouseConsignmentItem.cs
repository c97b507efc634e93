/*
 * One goods item in a house consignment: a required item number, description and commodity codes,
 * optional gross mass, and lists of packages, dangerous goods, documents, information, actors,
 * passive transport and equipment.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System.Collections.Generic;
    using Events;

    public interface IIcsHouseConsignmentItem : ISequoiaEntity
    {
        /// <summary>
        /// Not nullable, unlike the house number, so it defaults to zero when unset.
        /// </summary>
        int GoodsItemNumber { get; set; }

        List<IIcsSupportingDocument> SupportingDocuments { get; set; }

        List<IIcsAdditionalInformation> AdditionalInformation { get; set; }

        List<IIcsAdditionalSupplyChainActor> AdditionalSupplyChainActors { get; set; }

        string DescriptionOfGoods { get; set; }

        string CommodityCode { get; set; }

        List<IIcsDangerousGoods> DangerousGoods { get; set; }

        decimal? GrossMass { get; set; }

        List<IIcsPackage> Packages { get; set; }

        List<IIcsPassiveBorderTransportMeans> PassiveBorderTransportMeans { get; set; }

        List<IIcsTransportEquipment> TransportEquipment { get; set; }

        string CusCode { get; set; }
    }
}
