using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region ListAccountView

    /// <summary>
    /// A strongly typed business object representing a ListAccountView in the Sequoia application.
    /// </summary>
    [Serializable()]
    public sealed class ListAccountView : ListAccountViewDataRow
	{
		
		#region Ctors
		private ListAccountView() : this(null) {	}
        
        /// <summary>
		/// Constructs a new <see cref="ListAccountView"/> using the specified row builder.
		/// </summary>
		/// <param name="pRowBuilder">The System.Data.DataRowBuilder to use for entity construction</param>
        public ListAccountView(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		
		#endregion
		
		#region "Custom Business Logic"
		
		#endregion
        
    }
    #endregion // ListAccountView
}
