using System;
using System.Data;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Strongly-typed data row, type is ExcludedMethodOfPayment.
    /// </summary>
    [Serializable()]
    public sealed class ExcludedMethodOfPayment: ExcludedMethodOfPaymentDataRow 
    {
        //----------------------------------------------------------------------
		// CONSTRUCTORS
		//----------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of ExcludedMethodOfPayment.
        /// </summary>
        private ExcludedMethodOfPayment(): this(null){}
        /// <summary>
        /// Initializes a new instance of ExcludedMethodOfPayment.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        public ExcludedMethodOfPayment(System.Data.DataRowBuilder pRowBuilder): base(pRowBuilder){}
    }
}
