using System;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using CYRETIX.Sequoia.DevForce.Filtering.Properties;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Exception type thrown when we try to query DevForce but we are using an EntityQueryOp that Sequoia
    /// doesn't support.
    /// </summary>
    public class UnsupportedFilterQueryOperationException : Exception
    {
        /// <summary>
        /// The EntityQueryOp that was causing the problem.
        /// </summary>
        public String QueryOperation { get; private set; }

        /// <summary>
        /// A caller-provided parameter value, rendered as a string.
        /// </summary>
        public String ActualValue { get; private set; }

        /// <summary>
        /// A caller-provided parameter value, rendered as a string.
        /// </summary>
        public String ExpectedValue { get; private set; }

        /// <summary>
        /// CriteriaOperator - newly-added for DX v6
        /// </summary>
        public CriteriaOperator CriteriaOperator { get; private set; }

        /// <summary>
        /// Create an UnsupportedQueryOperationException based on the ABL Rdb Translate API.
        /// </summary>
        /// <param name="queryOp"></param>
        /// <param name="actualValue"></param>
        /// <param name="expectedValue"></param>
        public UnsupportedFilterQueryOperationException(EntityQueryOp queryOp, IComparable actualValue, IComparable expectedValue)
            : base(String.Format("{0} :{1} ", Resources.UnsupportedQueryOperation, queryOp))
        {
            if (queryOp != null)
                QueryOperation = queryOp.ToString();
            if (actualValue != null)
                ActualValue = actualValue.ToString();
            if (expectedValue != null)
                ExpectedValue = expectedValue.ToString();
        }

        /// <summary>
        /// Create an UnsupportedQueryOperationException based on the Version 6 of DX APIs.
        /// </summary>
        /// <param name="criteriaOperator"></param>
        public UnsupportedFilterQueryOperationException(CriteriaOperator criteriaOperator)
            : base(String.Format("{0} :{1}", Resources.CriteriaOperatortype, criteriaOperator.GetType()))
        {
            CriteriaOperator = criteriaOperator;
        }

        /// <summary>
        /// Create an UnsupportedQueryOperationException based on the Version 6 of DX APIs.
        /// </summary>
        /// <param name="binaryOperator"></param>
        public UnsupportedFilterQueryOperationException(BinaryOperator binaryOperator)
            : base(String.Format("{0} :{1}", Resources.BinaryOperatorTypeIsNotSupported, binaryOperator.OperatorType))
        {
            CriteriaOperator = binaryOperator;
        }


        /// <summary>
        /// Convert the UnsupportedQueryOperationException to a detailed string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (CriteriaOperator == null) 
                return string.Format("{0}: [{1}] {2}: [{3}] {4}: [{5}]\r\n{6}", Resources.QueryOperation, QueryOperation, Resources.ActualValue, ActualValue, Resources.ExpectedValue, ExpectedValue, base.ToString());
            
            return string.Format("{0}: [{1}]\r\n{2}", Resources.CriteriaOperatortype, CriteriaOperator.GetType(), base.ToString());
        }
    }
}
