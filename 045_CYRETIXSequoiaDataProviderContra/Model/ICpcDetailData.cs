/*
 * Groups the measure, statement and excluded-payment-method lists under one CpcCodeId; the measure
 * and statement items also carry a CpcCodeId. Any of the lists may be null or empty.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICpcDetailData
    {
        Guid CpcCodeId { get; set; }
        IList<ICpcMeasureData> CpcMeasures { get; set; }
        IList<ICpcAiStatementData> CpcAiStatements { get; set; }
        IList<IExcludedMethodOfPaymentData> ExcludedMethodOfPayments { get; set; }
    }
}
