/*
 * Declares the typed table and the abstract row base for the CYRETIXBusinessObject entity in the
 * persistence framework. The table's overrides only call their base methods, so the table adds no
 * mapping or column behaviour of its own. The row exposes its table cast to that table type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region CYRETIXBusinessObject Class

	[Serializable]
	[BindingBrowsableAttribute(false)]
	public class CYRETIXBusinessObjectDataTable : EntityTable 
	{
		public CYRETIXBusinessObjectDataTable() : base() {} 

		// Used during deserialization.
		protected CYRETIXBusinessObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {} 

		/// <summary>
		/// Pass-through override: it keeps the hook but changes nothing.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
        }


	}

	#endregion

    #region CYRETIXBusinessObjectDataRow Class

    /// <summary>
	/// <para>Represents the strongly named DataRow class.</para>
	/// </summary>
	[Serializable()]
	public abstract class CYRETIXBusinessObjectDataRow : Entity 
	{
        #region Constructors
		protected CYRETIXBusinessObjectDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) 
        {
		}
        #endregion

		#region Public Properties

        /// <summary>
        /// Gets a strongly-typed DataTable that represents a metadata cache for CYRETIXBusinessObject.
        /// </summary>
        /// <value>A strongly-typed table of metadata.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
        public CYRETIXBusinessObjectDataTable TypedTable
        {
            get { 
                // Explicit cast, so a row held by a table of another type throws
                // InvalidCastException here.
                return ((CYRETIXBusinessObjectDataTable)(this.Table)); }
        }

        #endregion
	}

    #endregion
}
