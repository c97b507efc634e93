using System;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

	/// <summary>
	/// Represents a row of data in the 'SpecificCircumstanceIndicator' table.
	/// </summary>
	[Serializable()]
	public abstract class SpecificCircumstanceIndicatorDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
		#region Ctor and Static Factory

		protected SpecificCircumstanceIndicatorDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
		#region TypedTable, SqlWhereClause
		
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SpecificCircumstanceIndicatorDataTable TypedTable
		{
			get {
				return (SpecificCircumstanceIndicatorDataTable)Table;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(SpecificCircumstanceIndicatorDataTable);
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause {
			get { return "";}
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false;}
		}
		#endregion
		#region A - Static Entity Creator Method

		/// <summary>
		/// Static method for getting an instance from this type's 'A' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator A() {
			return A(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Static method for getting an instance from this type's 'A' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator A(PersistenceManager pManager) {
			return (SpecificCircumstanceIndicator)pManager.GetEntity(new PrimaryKey(typeof(SpecificCircumstanceIndicator), "c14bd4ed-b0e3-42f5-b210-9fe4007fa50a", true));
		}
		#endregion
		#region B - Static Entity Creator Method

		/// <summary>
		/// Static method for getting an instance from this type's 'B' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator B() {
			return B(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Static method for getting an instance from this type's 'B' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator B(PersistenceManager pManager) {
			return (SpecificCircumstanceIndicator)pManager.GetEntity(new PrimaryKey(typeof(SpecificCircumstanceIndicator), "541af67e-4632-4160-bc1b-9fe4007ff5d1", true));
		}
		#endregion
		#region C - Static Entity Creator Method

		/// <summary>
		/// Static method for getting an instance from this type's 'C' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator C() {
			return C(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Static method for getting an instance from this type's 'C' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator C(PersistenceManager pManager) {
			return (SpecificCircumstanceIndicator)pManager.GetEntity(new PrimaryKey(typeof(SpecificCircumstanceIndicator), "1403cf83-fca6-4a6f-821d-9fe400800812", true));
		}
		#endregion
		#region D - Static Entity Creator Method

		/// <summary>
		/// Static method for getting an instance from this type's 'D' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator D() {
			return D(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Static method for getting an instance from this type's 'D' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator D(PersistenceManager pManager) {
			return (SpecificCircumstanceIndicator)pManager.GetEntity(new PrimaryKey(typeof(SpecificCircumstanceIndicator), "18d2147b-a4db-44e0-b1d3-9fe4008019c2", true));
		}
		#endregion
		#region E - Static Entity Creator Method

		/// <summary>
		/// Static method for getting an instance from this type's 'E' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator E() {
			return E(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Static method for getting an instance from this type's 'E' enum.
		/// </summary>
		public static SpecificCircumstanceIndicator E(PersistenceManager pManager) {
			return (SpecificCircumstanceIndicator)pManager.GetEntity(new PrimaryKey(typeof(SpecificCircumstanceIndicator), "171e7bc5-f851-4a94-8f12-9fe400802a0b", true));
		}
		#endregion
		#region ReadOnlyEntityList

		[RelationProperty("SpecificCircumstanceIndicator_NctsDeclarationHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsDeclarationHeader> NctsDeclarationHeaders {
			get {
				ReadOnlyEntityList<NctsDeclarationHeader> ret;
				if ((GetInterceptor<ReadOnlyEntityList<NctsDeclarationHeader>>("NctsDeclarationHeaders", () => NctsDeclarationHeadersImpl, out ret))) {
					return ret;
				}
				return NctsDeclarationHeadersImpl;
			}
		}
		ReadOnlyEntityList<NctsDeclarationHeader> NctsDeclarationHeadersImpl {
			get {
				return GetManagedChildren<NctsDeclarationHeader>(EntityRelations.SpecificCircumstanceIndicator_NctsDeclarationHeader);
			}
		}

		#endregion
		#region Table and Column properties

		#region SpecificCircumstanceIndicatorIDColumn

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn SpecificCircumstanceIndicatorIDColumn {
			get {
				return TypedTable.SpecificCircumstanceIndicatorIDColumn;
			}
		}

		/// <summary>
		/// The value of the entity's 'SpecificCircumstanceIndicatorID' column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid SpecificCircumstanceIndicatorID {
			get {
				Guid ret;
				if ((GetInterceptor<Guid>("SpecificCircumstanceIndicatorID", () => SpecificCircumstanceIndicatorIDImpl, out ret))) {
					return ret;
				}
				return SpecificCircumstanceIndicatorIDImpl;
			}
		}
		Guid SpecificCircumstanceIndicatorIDImpl {
			get {
				return (System.Guid)GetColumnValue(SpecificCircumstanceIndicatorIDColumn, typeof(Guid), false);
			}
		}
		#endregion
		#region CodeColumn

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CodeColumn {
			get {
				return TypedTable.CodeColumn;
			}
		}

		/// <summary>
		/// The value of the entity's 'Code' column.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
		public virtual string Code {
			get {
				string ret;
				if ((GetInterceptor<string>("Code", () => CodeImpl, out ret))) {
					return ret;
				}
				return CodeImpl;
			}
			set {
				if (!(SetInterceptor<string>("Code", value, o => CodeImpl = o))) {
					CodeImpl = value;
				}
			}
		}
		string CodeImpl {
			get {
				return (string)GetColumnValue(CodeColumn, typeof(string), false);
			}
			set {
				SetColumnValue(CodeColumn, value);
			}
		}
		#endregion
		#region DescriptionColumn

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// The value of the entity's 'Description' column.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string Description {
			get {
				string ret;
				if ((GetInterceptor<string>("Description", () => DescriptionImpl, out ret))) {
					return ret;
				}
				return DescriptionImpl;
			}
			set {
				if (!(SetInterceptor<string>("Description", value, o => DescriptionImpl = o))) {
					DescriptionImpl = value;
				}
			}
		}
		string DescriptionImpl {
			get {
				return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
			}
			set {
				SetColumnValue(DescriptionColumn, value);
			}
		}
		#endregion
		#region EntityColumn Fields
		
		/// <summary>
		/// References the EntityColumn for the SpecificCircumstanceIndicatorID field of the SpecificCircumstanceIndicator entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn SpecificCircumstanceIndicatorIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SpecificCircumstanceIndicator), "SpecificCircumstanceIndicatorID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// References the EntityColumn for the Code field of the SpecificCircumstanceIndicator entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SpecificCircumstanceIndicator), "Code", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// References the EntityColumn for the Description field of the SpecificCircumstanceIndicator entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SpecificCircumstanceIndicator), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		#endregion
		#endregion
	}
}
