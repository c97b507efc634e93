/*
 * Pair of optional totals, a package count and a gross mass, both nullable.
 */
namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    public class CdsDeclarationData
    {
        public int? TotalPackages { get; set; }
        
        public decimal? GrossMass { get; set; }
    }
}
