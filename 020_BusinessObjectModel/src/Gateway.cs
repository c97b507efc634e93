/*
 * Concrete Gateway row type; its columns, lookups and relations all come from GatewayDataRow.
 */
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public sealed partial class Gateway : GatewayDataRow
	{
		private Gateway() : this(null) { }
		public Gateway(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
}
