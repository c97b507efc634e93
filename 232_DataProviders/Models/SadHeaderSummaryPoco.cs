/*
 * Maps a subset of Declaration.SadHeader columns: a declaration id, a declarant badge id, the UCR
 * and its part number. The PrimaryKey attribute names SadHeaderId, but no property here binds to
 * that column.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[SadHeader]")]
    [PrimaryKey("SadHeaderId", autoIncrement = false)]
    public class SadHeaderSummaryPoco
    {
        /// <summary>
        /// The DeclarationID column is read into the property named DeclarantId.
        /// </summary>
        [Column("DeclarationID")]
        public Guid DeclarantId { get; set; }
        [Column("DeclarantBadgeID")]
        public Guid DeclarantBadgeId { get; set; }
        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [Column("DeclartionUcrPartNumber")]
        public string DeclartionUcrPartNumber { get; set; }        
    }
}
