/*
 * A query result that pairs a guarantee reference, read from the column GuaranteeReferenceNumber,
 * with a profile description.
 */
namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    public class ProfileGuaranteePoco
    {
        [global::PetaPoco.Column("GuaranteeReferenceNumber")]
        public string GuaranteeReference { get; set; }

        [global::PetaPoco.Column("ProfileDescription")]
        public string ProfileDescription { get; set; }
    }
}
