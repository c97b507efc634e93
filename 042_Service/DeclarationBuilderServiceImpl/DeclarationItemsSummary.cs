/*
 * Holds aggregated totals for a declaration's items; the mass totals may be null, while value and
 * package count may not.
 */
namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    /// <summary>
    /// The aggregate items summary.
    /// </summary>
    public class DeclarationItemsSummary
    {
        public decimal? TotalNetMass { get; set; }

        public decimal? TotalGrossMass { get; set; }

        public decimal TotalValue { get; set; }

        public int TotalPackages { get; set; }
    }
}
