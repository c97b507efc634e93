/*
 * One addition or deduction, given as a currency, an amount and a code, with an integer Order
 * alongside.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsAdditionsDeductions
    {
        public string Currency { get; set; }

        public decimal Amount { get; set; }

        public string Code { get; set; }

        public int Order { get; set; }
    }
}
