/*
 * Maps four columns of [Dormelio].[ErtsInventory] through PetaPoco; the Column attributes bind the
 * Quanebex-named properties to the Erts-named columns, so property and column names differ.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain
{
    [TableName("[Dormelio].[ErtsInventory]")]
    [PrimaryKey("ErtsInventoryID", autoIncrement = false)]
    public class QuanebexInventoryPoco
    {
        [Column(Name = "ErtsInventoryID")]
        public Guid QuanebexInventoryId { get; set; }
        [Column(Name = "ParentErtsInventoryID")]
        public Nullable<Guid> ParentQuanebexInventoryId { get; set; }
        [Column(Name = "Status1Set")]
        public DateTime? Status1Set { get; set; }
        [Column(Name = "Status1EventPublished")]
        public bool Status1EventPublished { get; set; }
    }
}
