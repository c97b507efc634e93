/*
 * Maps rows of the collection and delivery note address view onto a plain object that PetaPoco
 * fills column by column. Each property is bound through its Column attribute, so renaming a
 * property leaves the mapping intact, while renaming a view column needs the attribute changed
 * too.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    /// <summary>
    /// With autoIncrement false, PetaPoco treats the key as supplied by the caller rather than
    /// generated by the database.
    /// </summary>
    [TableName("[Transportation].[CollectionDeliveryNoteAddressView]"), PrimaryKey("PrimaryKey", autoIncrement = false)]
    public class CollectionDeliveryNoteAddressPoco
    {
        [Column("PrimaryKey")]
        public Guid PrimaryKey { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Street1")]
        public string Street1 { get; set; }

        [Column("Street2")]
        public string Street2 { get; set; }

        [Column("Street3")]
        public string Street3 { get; set; }

        [Column("City")]
        public string City { get; set; }

        [Column("State")]
        public string State { get; set; }

        [Column("PostCode")]
        public string PostCode { get; set; }

        [Column("CountryId")]
        public Guid? CountryId { get; set; }

        [Column("CountryName")]
        public string CountryName { get; set; }

        [Column("CountryCode")]
        public string CountryCode { get; set; }

        [Column("Eori")]
        public string Eori { get; set; }

        /// <summary>
        /// These three flags are nullable, so a row can hold null rather than false, and callers
        /// must choose how null counts.
        /// </summary>
        [Column("IsDelivery")]
        public bool? IsDelivery { get; set; }

        [Column("IsPrimaryAddress")]
        public bool? IsPrimaryAddress { get; set; }

        [Column("IsCollection")]
        public bool? IsCollection { get; set; }
    }
}
