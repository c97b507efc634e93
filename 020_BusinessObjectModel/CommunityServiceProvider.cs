/*
 * Wraps a community service provider data row. Its text form is the provider name, or an empty
 * string when the row is the null entity.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CommunityServiceProvider : CommunityServiceProviderDataRow
	{
		private CommunityServiceProvider() : this(null) { }
		#region Base Class Constructor
		public CommunityServiceProvider(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			if(!IsNullEntity)
			{
				return ProviderName;
			}
			else
			{
				return string.Empty;
			}
		}
		#endregion
	}
}
