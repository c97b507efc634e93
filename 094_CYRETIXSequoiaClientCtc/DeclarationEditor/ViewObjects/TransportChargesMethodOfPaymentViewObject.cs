/*
 * Pairs a transport charges method of payment code with its description, and formats the pair as
 * "code - description" for display.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class TransportChargesMethodOfPaymentViewObject
    {
        public TransportChargesMethodOfPaymentViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; set; }

        public string Description { get; set; }

        public string TransportChargesMethodOfPaymentDisplayValue
        {
            // For example, a code "X" with the description "Sample" gives "X - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public override string ToString()
        {
            return TransportChargesMethodOfPaymentDisplayValue;
        }
    }
}
