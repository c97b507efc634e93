/*
 * One error entry in a Helios response, naming the error code, field and message.
 */
namespace CYRETIX.Sequoia.CtcService.Model.HeliosContracts
{
    internal class Errors
    {
        public string ErrorCode { get; set; }
        public string FieldName { get; set; }
        public string Message { get; set; }
        public Meta Meta { get; set; }
    }
}
