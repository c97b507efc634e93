/*
 * Pairs a code with its display text. ToString returns the display text, so converting the object
 * to a string gives the label, not the code.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class AdditionalDeclarationTypeViewObject {
        public string DisplayValue { get; set; }
        public string Code { get; set; }

        public AdditionalDeclarationTypeViewObject(string code, string displayValue) {
            Code = code;
            DisplayValue = displayValue;
        }

        public override string ToString() {
            return DisplayValue;
        }
    }
}
