/*
 * Concrete, sealed PartyType row over PartyTypeDataRow; the public constructor takes a
 * DataRowBuilder and the private parameterless one forwards null.
 */
using System;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region ##################### Entity: PartyType ##########################

	[Serializable]
	public sealed class PartyType : PartyTypeDataRow
	{
		private PartyType() : this(null) { }
		public PartyType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
	#endregion

}
