/*
 * Declares one tax line: type, payment method, measurement unit and currency strings, nullable
 * decimal quantities and amounts, and an Order.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTaxline: ISequoiaEntity, IUniqueIdentifier
    {
        string Type { get; set; }

        string MethodOfPayment { get; set; }

        /// <summary>
        /// Every amount here is a nullable decimal, so an unset value is null rather than zero.
        /// </summary>
        decimal? TaxBaseQuantity { get; set; }

        decimal? TaxPayable { get; set; }

        decimal? Total { get; set; }
        
        string MeasurementUnit { get; set; }
        
        string TaxBaseCurrency { get; set; }
        
        decimal? TaxBaseAmount { get; set; }

        int Order { get; set; }
    }
}
