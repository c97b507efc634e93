using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.Common.Resources;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// <c>CdsOfflineImportDeclaration</c> provides the behavior for the <see cref="CdsOfflineImportDeclarationDataTable"/> strongly-named table class.
	/// <note type="caution">Caution against using <see cref="CYRETIXBusinessObject" /> directly.  Each specific business object base class provides a 
	/// sub-set of the behavior of the <c>CYRETIXBusinessObject</c> class.</note>
	/// <seealso cref="CYRETIXBusinessObject" />
	/// </summary>
	[Serializable]    
    public sealed class CdsOfflineImportDeclaration : CdsOfflineImportDeclarationDataRow
    {
        private CdsOfflineImportDeclaration(): this((DataRowBuilder)null)
        {
        }
        
		/// <summary>
		/// Initializes a new instance of the <see cref="CdsOfflineImportDeclaration" /> class.
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder object.</param>
		public CdsOfflineImportDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {            
        }
    }
}
