/*
 * Holds values that rules share during one validation pass, in four dictionaries keyed by string
 * and created empty. Rules reach it through State.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public class ValidationStateBag : IValidationStateBag
    {
        public Dictionary<string, bool> BooleanValues { get; private set; }
        /// <summary>
        /// Each string key maps to its own inner dictionary of int-keyed flags.
        /// </summary>
        public Dictionary<string, Dictionary<int, bool>> TaxPaymentMethodTypes { get; private set; }
        public Dictionary<string, decimal> DecimalValues { get; private set; }
        public Dictionary<string, string> StringValues { get; private set; }

        public ValidationStateBag()
        {
            BooleanValues = new Dictionary<string, bool>();
            TaxPaymentMethodTypes = new Dictionary<string, Dictionary<int, bool>>();
            DecimalValues = new Dictionary<string, decimal>();
            StringValues = new Dictionary<string, string>();
        }
    }
}
