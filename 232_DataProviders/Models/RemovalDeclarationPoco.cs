/*
 * Maps a removal row that belongs to a declaration through a required DeclarationId. It carries
 * optional ids for currency, shed, carrier, destination, port and country, onward air waybill
 * text, a licence flag, a transhipment value and audit columns. The database does not generate
 * RemovalId, so the caller sets it before inserting.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[Removal]")]
    [PrimaryKey("RemovalID", AutoIncrement = false)]
    public class RemovalDeclarationPoco
    {
        [Column("RemovalID")]
        public Guid RemovalId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// Each optional link is a Guid?, so null stores no link. Nothing in this class checks that
        /// a linked id exists.
        /// </summary>
        [Column("TranshipmentValueCurrencyID")]
        public Guid? TranshipmentValueCurrencyId { get; set; }

        [Column("InterAirportDestinationShedID")]
        public Guid? InterAirportDestinationShedId { get; set; }

        [Column("OnwardCarrierID")]
        public Guid? OnwardCarrierId { get; set; }

        [Column("DestinationLocationID")]
        public Guid? DestinationLocationId { get; set; }

        [Column("TranshipmentShipmentPortID")]
        public Guid? TranshipmentShipmentPortId { get; set; }

        [Column("TranshipmentDestinationCountryID")]
        public Guid? TranshipmentDestinationCountryId { get; set; }

        [Column("OnwardAirWaybillPrefix")]
        public string OnwardAirWaybillPrefix { get; set; }

        [Column("OnwardAirWaybillMaster")]
        public string OnwardAirWaybillMaster { get; set; }

        [Column("AgentsReference")]
        public string AgentsReference { get; set; }

        /// <summary>
        /// LicenceRestriction is a bool?, so it has three states: true, false, and null when
        /// nothing is recorded.
        /// </summary>
        [Column("LicenceRestriction")]
        public bool? LicenceRestriction { get; set; }

        /// <summary>
        /// The shipment port is stored both as an id above and as a code here, and this class keeps
        /// the two independently.
        /// </summary>
        [Column("TranshipmentShipmentPortCode")]
        public string TranshipmentShipmentPortCode { get; set; }

        [Column("TranshipmentValue")]
        public decimal? TranshipmentValue { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
    }
}
