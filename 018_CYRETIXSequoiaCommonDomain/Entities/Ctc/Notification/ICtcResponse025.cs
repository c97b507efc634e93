/*
 * A goods release notification in three nested levels. The top level holds the movement reference,
 * time, Released flag, and destination office and trader. Beneath it are house consignments keyed
 * by sequence number, and beneath those their goods items. The two lower levels each carry their
 * own nullable ReleaseType, while the top level uses the Released flag instead.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse025 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? ReleaseUtc { get; set; }
        bool? Released { get; set; }
        string DestinationCustomsOffice { get; set; }
        string TraderAtDestination { get; set; }
        List<ICtcResponse025HouseConsignment> HouseConsignments { get; set; }
    }

    public interface ICtcResponse025HouseConsignment : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        int? ReleaseType { get; set; }
        List<ICtcResponse025HouseConsignmentItem> Items { get; set; }
    }

    public interface ICtcResponse025HouseConsignmentItem : ISequoiaEntity, IUniqueIdentifier
    {
        int? GoodsItemNumber { get; set; }
        int? DeclarationGoodsItemNumber { get; set; }
        int? ReleaseType { get; set; }
        string GoodsDescription { get; set; }
        string CusCode { get; set; }
        string CommodityCode { get; set; }
        /// <summary>
        /// Dangerous goods use the Declaration type, qualified by name because this namespace
        /// differs.
        /// </summary>
        List<Declaration.ICtcDangerousGoods> DangerousGoods { get; set; }
        decimal? GrossMass { get; set; }
        decimal? NetMass { get; set; }
        List<ICtcPackaging> Packaging { get; set; }
    }
}
