/*
 * Wraps its base data row class without adding members; each constructor hands a DataRowBuilder
 * straight to the base.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class NctsDeclarationStatus : NctsDeclarationStatusDataRow
	{
		private NctsDeclarationStatus()
			: this(null)
		{
			
		}
		
		public NctsDeclarationStatus(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
		
		
	}
}
