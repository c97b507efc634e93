/*
 * A code and reference pair attached to a paged movement result.
 */
namespace CYRETIX.Sequoia.CtcService.Model.HeliosContracts
{
    public class ExternalReference
    {
        public string Code { get; set; }
        public string Reference { get; set; }
    }
}
