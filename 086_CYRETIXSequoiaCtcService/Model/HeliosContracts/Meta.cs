/*
 * Two plain string properties attached as metadata to errors and response statuses.
 */
namespace CYRETIX.Sequoia.CtcService.Model.HeliosContracts
{
    internal class Meta
    {
        public string property1 { get; set; }
        public string property2 { get; set; }
    }
}
