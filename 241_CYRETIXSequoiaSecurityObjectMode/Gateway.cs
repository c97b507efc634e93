/*
 * Defines Gateway, the row type for the gateway table, whose only added behaviour is an ordering
 * by gateway name.
 */
using System;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Represents a Gateway Entity.
	///</summary>
	[Serializable()]
	public sealed class Gateway : GatewayDataRow
	{
		private Gateway()
			: this(null)
		{
        }

    	public Gateway(System.Data.DataRowBuilder pRowBuilder)
	        : base(pRowBuilder)
		{
		}

		#region IComparable Members

        /// <summary>
        /// Orders gateways by GatewayName. It throws ArgumentException for null or non-Gateway
        /// input and returns 0 only when Equals holds. A name tie becomes 1, so two distinct rows
        /// both named "A" each report 1 against the other.
        /// </summary>
        public override int CompareTo(object pObject)
        {
            var lCompareTo = pObject as Gateway;
            if (lCompareTo == null)
            {
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
            }

            if (this.Equals(lCompareTo))
            {
                return 0;
            }

            var lCompareVal = GatewayName.CompareTo(lCompareTo.GatewayName);
            if (lCompareVal == 0)
            {
                lCompareVal = 1;
            }
            return lCompareVal;
        }

        #endregion
	}
}
