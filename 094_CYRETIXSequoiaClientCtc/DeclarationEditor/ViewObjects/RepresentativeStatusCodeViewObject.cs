/*
 * Pairs an integer representative status code with its description, and formats the pair as "code
 * - description" for display.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class RepresentativeStatusCodeViewObject
    {
        public RepresentativeStatusCodeViewObject(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; set; }

        public string Description { get; set; }

        public string RepresentativeStatusCodeDisplayValue
        {
            // For example, a code of 2 with the description "Sample" gives "2 - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public override string ToString()
        {
            return RepresentativeStatusCodeDisplayValue;
        }
    }
}
