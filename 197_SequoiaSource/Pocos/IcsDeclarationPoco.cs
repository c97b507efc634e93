/*
 * PetaPoco mapping of the full [Ics].[IcsDeclaration] row. Each property is bound to its column
 * through the Column attribute rather than by name, which lets the C# "Id" casing differ from the
 * "ID" column names.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Pocos
{
    [TableName("[Ics].[IcsDeclaration]")]
    [PrimaryKey("IcsDeclarationID", autoIncrement = false)]
    public class IcsDeclarationPoco
    {
        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("ReferenceUcr")]
        public string ReferenceUcr { get; set; }

        [Column("StatusCode")]
        public int StatusCode { get; set; }

        [Column("StatusDateTime")]
        public DateTime StatusDateTime { get; set; }

        [Column("ConsignorID")]
        public Guid? ConsignorId { get; set; }

        [Column("ConsigneeID")]
        public Guid? ConsigneeId { get; set; }

        [Column("CarrierID")]
        public Guid? CarrierId { get; set; }

        [Column("DeclarantID")]
        public Guid? DeclarantId { get; set; }

        [Column("RepresentativeID")]
        public Guid? RepresentativeId { get; set; }

        /// <summary>
        /// Stored as a single string column; this type does not interpret its contents.
        /// </summary>
        [Column("ItemData")]
        public string ItemData { get; set; }

        [Column("ModifiedByUserID")]
        public Guid ModifiedByUserId { get; set; }

        /// <summary>
        /// Present here but absent from IcsDeclarationInformationPoco, so only this mapping reads
        /// or writes it.
        /// </summary>
        [Column("TransportDocumentReferenceNumber")]
        public string TransportDocumentReferenceNumber { get; set; }
    }
}
