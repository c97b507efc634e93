/*
 * Pairs a declaration type code with its description. The display value and ToString both give
 * "Code - Description", with a null part shown as empty text.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
  public class DeclarationTypeViewObject {
    public string Code { get; set; }

    public string Description { get; set; }

    public string DeclarationTypeDisplayValue {
      get { return string.Format("{0} - {1}", Code, Description); }
    }

    public DeclarationTypeViewObject(string code, string description) {
      Code = code;
      Description = description;
    }

    public override string ToString() {
      return DeclarationTypeDisplayValue;
    }
  }
}
