/*
 * Wraps a valuation-method data row as a sealed, serializable business object whose text form is
 * its Name, or an empty string when Name is null.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Summary description for ValuationMethod.
	/// </summary>
	[Serializable()]
	public sealed class ValuationMethod : ValuationMethodDataRow
	{

		private ValuationMethod() : this(null)
		{
		}

		public ValuationMethod(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}

}
