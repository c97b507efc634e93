/*
 * Top-level JSON shape for the reason a message was not sent.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    public class ReasonForMessageNotSent
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
