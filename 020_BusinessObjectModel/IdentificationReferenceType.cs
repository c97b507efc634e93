using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[System.Serializable()] 
	public sealed class IdentificationReferenceType : IdentificationReferenceTypeDataRow
	{
        #region Constructors
		
		/// <summary>
        /// Private default Constructor required to support deserialization 
        /// </summary>
        private IdentificationReferenceType() : this(null) 
		{
		}

        /// <summary>
        /// Standard Constructor 
        /// Intended for programmatic use to create a new BO.
        /// </summary>
        /// <param name="pRowBuilder">Datarow builder object.</param>
		public IdentificationReferenceType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) 
		{}

        #endregion // Constructors

        #region Public Methods

        public override string ToString()
        {
            if (!IsNullEntity) return Name;
            return string.Empty;
        }

        #endregion // Public Methods
    }
}
