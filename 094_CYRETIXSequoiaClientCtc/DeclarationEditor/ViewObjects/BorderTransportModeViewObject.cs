/*
 * Pairs an integer border transport mode code with its description, and formats the pair as "code
 * - description" for display.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class BorderTransportModeViewObject
    {
        public BorderTransportModeViewObject(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; set; }

        public string Description { get; set; }

        public string TransportModeDisplayValue
        {
            // For example, a code of 7 with the description "Sample" gives "7 - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public override string ToString()
        {
            return TransportModeDisplayValue;
        }
    }
}
