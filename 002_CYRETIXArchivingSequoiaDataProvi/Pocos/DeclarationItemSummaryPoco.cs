/*
 * Receives the item-level party columns that GetHierarchyForDeclarationsQuery returns, whose
 * aliases carry an Item prefix that these property names drop.
 */
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    public class DeclarationItemSummaryPoco
    {
        [Column(@"ItemConsignorName")]
        public string ConsignorName { get; set; }
        [Column(@"ItemConsignorShortCode")]
        public string ConsignorShortCode { get; set; }
        [Column(@"ItemConsigneeName")]
        public string ConsigneeName { get; set; }
        [Column(@"ItemConsigneeShortCode")]
        public string ConsigneeShortCode { get; set; }
    }
}
