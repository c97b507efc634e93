/*
 * Declares one goods item under a house consignment. It holds item numbers, a description,
 * classification codes, masses, a reference, packaging and document lists, and a deletion flag.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks
{
    public interface ICtcUnloadingRemarksHouseConsignmentItem : ISequoiaEntity
    {
        int? GoodsItemNumber { get; set; }
        /// <summary>
        /// Two separate nullable numbers; nothing here links GoodsItemNumber to
        /// DeclarationGoodsItemNumber.
        /// </summary>
        int? DeclarationGoodsItemNumber { get; set; }
        string GoodsDescription { get; set; }
        string CusCode { get; set; }
        string CommodityCode { get; set; }
        decimal? GrossMass { get; set; }
        decimal? NetMass { get; set; }
       
        string UniqueConsignmentReference { get; set; }

        List<ICtcPackaging> PackagesAndMarks { get; set; }
        List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReference { get; set; }
        
        /// <summary>
        /// The only non-nullable value on the item, so it reads as false when not set.
        /// </summary>
        bool IsDeleted { get; set; }
    }
}
