/*
 * Pairs an integer security code with a description and shows them as "Code - Description". For
 * example, 1 and "Text" give "1 - Text", and ToString returns this label.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class DeclarationTypeSecurityViewObject {
        public int Code { get; set; }

        public string Description { get; set; }

        public string DeclarationTypeSecurityDisplayValue {
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public DeclarationTypeSecurityViewObject(int code, string description) {
            Code = code;
            Description = description;
        }

        public override string ToString() {
            return DeclarationTypeSecurityDisplayValue;
        }
    }
}
