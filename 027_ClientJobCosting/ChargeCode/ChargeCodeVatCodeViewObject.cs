/*
 * Wraps a VAT code lookup for display in a choice list, giving a "code - description" label and
 * the bare code. A wrapper with no entity yields empty text, so it can stand for a blank choice.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
    public class ChargeCodeVatCodeViewObject
    {
        public IJobCostingVatCodeLookup WrappedEntity { get; set; }

        public string FormattedVatCode 
        {
            get
            {
                // For example, code A1 with description Standard gives "A1 - Standard".
                return WrappedEntity == null
                           ? string.Empty
                           : string.Format("{0} - {1}", WrappedEntity.Code, WrappedEntity.Description);
            }
        }

        public string Code
        {
            // Returns null when nothing is wrapped, unlike ToString and FormattedVatCode, which
            // return an empty string.
            get { return WrappedEntity?.Code; }
        }

        public ChargeCodeVatCodeViewObject()
        {
        }

        public ChargeCodeVatCodeViewObject(IJobCostingVatCodeLookup vatCode)
        {
            this.WrappedEntity = vatCode;
        }

        public override string ToString()
        {
            return WrappedEntity == null ? string.Empty : WrappedEntity.Code;
        }
    }
}
