/*
 * Concrete, sealed row type for preference codes; every column and relation comes from
 * PreferenceCodeDataRow.
 */
using System;
using System.Data;
using System.ComponentModel.Design;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable()]
	public sealed class PreferenceCode : PreferenceCodeDataRow 
	{
		private PreferenceCode() : this((DataRowBuilder)null) { }

		public PreferenceCode (DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
}
