using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[System.Serializable()] 
	public sealed class ImportAirRoleBadge : ImportAirRoleBadgeDataRow
	{
        #region Constructors
		
		/// <summary>
        /// Private default Constructor required to support deserialization 
        /// </summary>
        private ImportAirRoleBadge() : this(null) 
		{
		}

        /// <summary>
        /// Standard Constructor 
        /// Intended for programmatic use to create a new BO.
        /// </summary>
        /// <param name="pRowBuilder">Datarow builder object.</param>
		public ImportAirRoleBadge(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) 
		{}

        #endregion
     }
}
