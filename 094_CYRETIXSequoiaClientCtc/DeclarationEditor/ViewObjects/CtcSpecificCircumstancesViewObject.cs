/*
 * Pairs a circumstance code with its description and renders both as "Code - Description". For
 * example, "A" and "Text" give "A - Text", and ToString returns the same label.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcSpecificCircumstancesViewObject {
        public string Code { get; set; }

        public string Description { get; set; }

        public string SpecificCircumstancesDisplayValue {
            // Null parts format as empty text, so a null description gives "A - ".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public CtcSpecificCircumstancesViewObject(string code, string description) {
            Code = code;
            Description = description;
        }

        public override string ToString() {
            return SpecificCircumstancesDisplayValue;
        }
    }
}
