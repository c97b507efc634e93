/*
 * Carries a status code, description and update time; the BKD, TFD and TRM builders fill only code
 * and description.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    public class FsuStatusDetailsObject
    {
        public string Code { get; set; }
        public System.DateTime UpdateTime { get; set; }
        public string Description { get; set; }
    }
}
