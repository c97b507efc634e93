/*
 * Groups what belongs to one CPC code lookup: its measures, its AI statements and its excluded
 * methods of payment.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface ICpcDetail : ISequoiaEntity, IUniqueIdentifier
    {
        ICpcCodeLookup CpcCode { get; set; }

        /// <summary>
        /// ICpcMeasure and ICpcAiStatement carry the code again as a plain string.
        /// </summary>
        IList<ICpcMeasure> CpcMeasures { get; set; }

        IList<ICpcAiStatement> CpcAiStatements { get; set; }

        IList<IExcludedMethodOfPayment> ExcludedMethodOfPayments { get; set; }
    }
}
