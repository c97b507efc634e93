using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	///  The DataRow class for the MovementGuaranteeItem table. 
	/// </summary>
	/// <remarks>
	///
	///
	/// Sun Aug 19 18:24:37 BST Daylight Time 2012
	/// </remarks>
	[Serializable]
	abstract public class MovementGuaranteeItemDataRow : CYRETIXBusinessObject {
		/// <summary>
		/// Constructs a new row from a DataRowBuilder.
		/// </summary>
		protected MovementGuaranteeItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>
		/// A strongly-typed reference to the table that owns the row.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new MovementGuaranteeItemDataTable TypedTable {
			get {return (MovementGuaranteeItemDataTable)Table;}
		}

		/// <summary>
		/// Retrieves the type of the table this instance belongs to.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType() {
			return typeof(MovementGuaranteeItemDataTable);
		}
		/// <summary>
		/// An empty string that can optionally be implemented in a subclass 
		/// to enable "hard-coded" where clauses at the base class level.
		/// <para>This enables adding a where clause such as "MyIntProperty &gt; 5" at the 
		/// "FromMovementGuaranteeItem..." query method. To do this you should override this 
		/// property in your subclass to return the text for your where clause.</para>
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. This method is 
		/// included on all Row8 subclasses.</para>
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual System.String SqlWhereClause {
			get { return ""; }
		}

		/// <summary>
		/// A boolean that can optionally be implemented in a subclass 
		/// to insert a "select distinct" when the "FromMovementGuaranteeItem..." query method
		/// is used at the base class level.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. This method is 
		/// included on all Row8 subclasses.</para>
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual bool ForceSqlDistinct {
		    get { return false; }
		}
		#region MovementGuaranteeItemID Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn MovementGuaranteeItemIDEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "MovementGuaranteeItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region MovementGuaranteeID Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn MovementGuaranteeIDEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "MovementGuaranteeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region Reference Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ReferenceEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "Reference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region NetWeight Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn NetWeightEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "NetWeight", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region DeclarationUcr Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn DeclarationUcrEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "DeclarationUcr", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region DeclarationUcrPartNumber Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn DeclarationUcrPartNumberEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "DeclarationUcrPartNumber", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region CommodityCode Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn CommodityCodeEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "CommodityCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region Description Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn DescriptionEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region Value Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ValueEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "Value", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region CvdPercent Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn CvdPercentEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "CvdPercent", typeof(System.Double), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region PotentialDuty Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn PotentialDutyEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialDuty", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region PotentialVat Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn PotentialVatEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialVat", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region PotentialOther Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn PotentialOtherEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialOther", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region ModifiedByUser Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ModifiedByUserEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "ModifiedByUser", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region ModifiedOn Column

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(MovementGuaranteeItem), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	} // End of generated class.


}
