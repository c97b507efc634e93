using System;
using System.Linq.Expressions;
using CYRETIX.Common;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco
{
    [TableName("[Cds].[CdsDeclarationItem]")]
    [PrimaryKey("DeclarationItemID", autoIncrement = false)]
    public class CdsDeclarationItemPoco
    {
        [PetaPoco.Column("DeclarationItemID")]
        public Guid DeclarationItemId { get; set; }

        [PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [PetaPoco.Column("ItemData")]
        public string ItemData { get; set; }

        [PetaPoco.Column("ItemNumber")]
        public int ItemNumber { get; set; }
    }

    [TableName("[Cds].[CdsDeclarationItem]")]
    [PrimaryKey("DeclarationItemID", autoIncrement = false)]
    public class CdsDeclarationItemTransitionalDataPoco
    {
        [PetaPoco.Column("ItemNumber")]
        public int ItemNumber { get; set; }

        [PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
    }
}
