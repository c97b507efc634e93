/*
 * Maps one row of the Declaration.Package table: the kind and count of packages with their marks
 * for one item, plus a RowVersion. PackageId must be assigned before an insert because
 * autoIncrement is false.
 */
using System;
using CYRETIX.Sequoia.Common.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[Package]")]
    [PrimaryKey("PackageID", autoIncrement = false)]
    public class PackagePoco
    {
        [Column("PackageID")]
        public Guid PackageId { get; set; }
        [Column("ItemID")]
        public Guid ItemId { get; set; }
        [Column("KindID")]
        public Guid KindId { get; set; }
        /// <summary>
        /// The count is a nullable int, so an unknown number of packages stays null instead of
        /// becoming 0.
        /// </summary>
        [Column("NumberOfPackages")]
        public int? NumberOfPackages { get; set; }
        [Column("Marks")]
        public string Marks { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
