using System;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    #region SadHeaderParty
    /// <summary>
	/// Business object class that represents a <c>SadHeaderParty</c>
	/// object in the application.
	/// </summary>
    /// <preliminary/>
    [BindingBrowsable(false)]
    [Serializable]
    public partial class SadHeaderParty : SadHeaderPartyDataRow
    {
        /// <summary>
        /// SadHeaderParty parameterless constructor.
        /// </summary>
		private SadHeaderParty() : this (null) 
		{
		}

        ///<summary>
        ///SadHeaderParty constructor, used by DevForce internally.
        ///</summary>
        ///<param name="pRowBuilder"></param>
		public SadHeaderParty (DataRowBuilder pRowBuilder) : base (pRowBuilder)
		{
		}
	}
	#endregion
    
}
