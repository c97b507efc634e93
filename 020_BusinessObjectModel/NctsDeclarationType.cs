/*
 * Typed data row that adds a readable text form built from its Code and Description.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class NctsDeclarationType : NctsDeclarationTypeDataRow
	{
		private NctsDeclarationType()
			: this(null)
		{
			
		}
		
		public NctsDeclarationType(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
		
		public override string ToString()
		{
			// Code in brackets, then Description: Code "A" with Description "B" gives "[A] B".
			return string.Format("[{0}] {1}", this.Code, this.Description);
		}
		
	}
}
