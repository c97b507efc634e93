/*
 * Pairs a house consignment item declaration type code with its description.
 * DeclarationTypeDisplayValue and ToString both return "Code - Description"; for example, "A" and
 * "Text" give "A - Text".
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class HouseConsignmentItemDeclarationTypeViewObject {

        public string Code { get; set; }

        public string Description { get; set; }

        public string DeclarationTypeDisplayValue {
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public HouseConsignmentItemDeclarationTypeViewObject(string code, string description) {
            Code = code;
            Description = description;
        }

        public override string ToString() {
            return DeclarationTypeDisplayValue;
        }
    }
}
