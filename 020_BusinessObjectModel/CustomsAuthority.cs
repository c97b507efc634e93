/*
 * Entity over CustomsAuthorityDataRow that adds only its two constructors, with no behaviour of
 * its own.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CustomsAuthority : CustomsAuthorityDataRow
	{
		private CustomsAuthority() : this(null) { }

		public CustomsAuthority(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}

}
