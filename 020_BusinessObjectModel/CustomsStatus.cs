/*
 * Entity over CustomsStatusDataRow whose ToString joins Code and Description for display.
 */
using System;
using System.Data;
using System.Text;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CustomsStatus : CustomsStatusDataRow
	{
		private CustomsStatus() : this(null) { }

		public CustomsStatus(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		/// <summary>
		/// The separator is added only when both parts are present. For example, Code "A1" with
		/// Description "Held" gives "A1 - Held", a null Code gives "Held", and an empty Description
		/// gives "A1".
		/// </summary>
		public override string ToString()
		{
			var returnValue = new StringBuilder();
			returnValue.Append(Code ?? string.Empty);
			if (returnValue.Length > 0 && !string.IsNullOrEmpty(Description))
			{
				returnValue.Append(" - ");
			}
			returnValue.Append(Description ?? string.Empty);
			return returnValue.ToString();
		}
	}
}
