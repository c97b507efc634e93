/*
 * Pairs a goods location type code with its description, and formats the pair as "code -
 * description" for display.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class GoodsLocationTypeViewObject
    {
        public GoodsLocationTypeViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; set; }

        public string Description { get; set; }

        public string GoodsLocationDisplayValue
        {
            // For example, a code "X" with the description "Sample" gives "X - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public override string ToString()
        {
            return GoodsLocationDisplayValue;
        }
    }
}
