/*
 * Maps one transhipment row of [Ncts].[NctsTranshipment] for PetaPoco, tied to its en-route event
 * through EventId. Containers are not a property of this class: they sit in their own table and
 * point back by NctsTranshipmentId, while NctsEnRouteEventTranshipmentData holds them as a list.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsTranshipment]")]
    [global::PetaPoco.PrimaryKey("NctsTranshipmentID", autoIncrement = false)]
    public class NctsTranshipmentPoco
    {
        [global::PetaPoco.Column("NctsTranshipmentID")]
        public Guid NctsTranshipmentId { get; set; }

        /// <summary>
        /// A required Guid link to the event, so Guid.Empty is written if it is never set.
        /// </summary>
        [global::PetaPoco.Column("EventID")]
        public Guid EventId { get; set; }

        [global::PetaPoco.Column("TransportCountryID")]
        public Guid? TransportCountryId { get; set; }

        [global::PetaPoco.Column("EndorsementCountryID")]
        public Guid? EndorsementCountryId { get; set; }

        [global::PetaPoco.Column("TransportIdentity")]
        public string TransportIdentity { get; set; }

        [global::PetaPoco.Column("EndorsementDate")]
        public DateTime? EndorsementDate { get; set; }

        [global::PetaPoco.Column("EndorsementAuthority")]
        public string EndorsementAuthority { get; set; }

        [global::PetaPoco.Column("EndorsementPlace")]
        public string EndorsementPlace { get; set; }

        /// <summary>
        /// A required int, written as 0 when left unset.
        /// </summary>
        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
