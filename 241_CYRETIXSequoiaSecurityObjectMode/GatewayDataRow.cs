/*
 * Typed row base for the gateway table. Each column is exposed both as its DataColumn, read from
 * the owning GatewayDataTable, and as a typed property. Each property's getter and setter first
 * offer the call to an interceptor, and read or write the row column directly only when the
 * interceptor declines. Static helpers fetch fixed gateway records by hard-coded key through a
 * PersistenceManager, using PersistenceManager.DefaultManager unless another manager is passed.
 */
using System;
using FensaFen.Persistence;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public abstract class GatewayDataRow : CyretixBusinessObject, IRdbEntity, IEntityEnum
	{
		/// <summary>
		/// Constructor
		/// </summary>
		protected GatewayDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		/// <summary>
		/// Casts the row's Table to GatewayDataTable. Every column property below goes through it,
		/// so a row belonging to any other table type throws InvalidCastException here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
public GatewayDataTable TypedTable
		{
			get
			{
				return (GatewayDataTable) (Table);
			}
		}
		/// <summary>
		/// Hides the base static GetTableType with new, so callers that name this type get
		/// GatewayDataTable. Being static, it is not a virtual override and is chosen by the
		/// compile-time type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() { return typeof(GatewayDataTable); }
		/// <summary>
		/// Defaults to an empty string; being virtual, a subclass can supply its own value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual string SqlWhereClause { get { return "";}  }
		/// <summary>
		/// Defaults to false; virtual like SqlWhereClause, so a subclass can change it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct { get { return false;}  }
		/// <summary>
		/// Each parameterless lookup resolves against PersistenceManager.DefaultManager; use the
		/// overload taking a manager to search another one.
		/// </summary>
		public static Gateway CDSDirect()
		{
			return CDSDirect(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Builds a PrimaryKey for type Gateway from a fixed key string and asks the manager for
		/// that entity. The cast throws InvalidCastException if a different type comes back, and
		/// passes a null result through as null. Each lookup below follows the same pattern with
		/// its own key.
		/// </summary>
		public static Gateway CDSDirect(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "17520c6d-e22b-4b27-b175-523f566f8119", true)) ;
		}
		public static Gateway CCSUK()
		{
			return CCSUK(PersistenceManager.DefaultManager);
		}

		public static Gateway CCSUK(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "a14be7fa-ee1b-49c3-a1c5-9a9d01017a21", true)) ;
		}
		public static Gateway MCP()
		{
			return MCP(PersistenceManager.DefaultManager);
		}

		public static Gateway MCP(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "ba8d8cf7-6b36-45ae-ad1f-9a9d0101865c", true)) ;
		}
		public static Gateway CNS()
		{
			return CNS(PersistenceManager.DefaultManager);
		}

		public static Gateway CNS(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "64ce8f31-1d53-480d-8730-9a9d010194a8", true)) ;
		}
		public static Gateway Email()
		{
			return Email(PersistenceManager.DefaultManager);
		}

		public static Gateway Email(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "5a46bfad-d52f-40e9-b543-9a9d01019f18", true)) ;
		}
		public static Gateway NCTS()
		{
			return NCTS(PersistenceManager.DefaultManager);
		}

		public static Gateway NCTS(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "a93dc893-1489-4042-a79a-9a9d0101a95e", true)) ;
		}
		public static Gateway Drabenix()
		{
			return Drabenix(PersistenceManager.DefaultManager);
		}

		public static Gateway Drabenix(PersistenceManager pManager)
		{
			return (Gateway)pManager.GetEntity(new PrimaryKey(typeof(Gateway), "734090cf-d455-49b1-b627-9a9d0101c476", true)) ;
		}
		#region Column/Column Values
		/// <summary>
		/// Read from TypedTable on each access, not cached in the row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
public virtual DataColumn GatewayIDColumn
		{
			get
			{
				return TypedTable.GatewayIDColumn;
			}
		}

		/// <summary>
		/// Describes GatewayID for the entity layer; it differs from the other EntityColumn fields
		/// here only in its fifth argument being true.
		/// </summary>
		public static readonly EntityColumn GatewayIDEntityColumn = new EntityColumn(typeof(Gateway), "GatewayID", typeof(System.Guid), false, true, false);


		/// <summary>
		/// Read-only, since there is no setter. GetInterceptor may supply the value, and the column
		/// is read directly only when it returns false.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid GatewayID
		{
			get
			{
				System.Guid tempValue = default(System.Guid);
				if (GetInterceptor("GatewayID", () => GetGatewayIDImpl(), out tempValue)) return tempValue;
				return GetGatewayIDImpl();
			}
		}
		private System.Guid GetGatewayIDImpl()
		{
			return (System.Guid) GetColumnValue(GatewayIDColumn, typeof(System.Guid), false);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
public virtual DataColumn GatewayNameColumn
		{
			get
			{
				return TypedTable.GatewayNameColumn;
			}
		}

		public static readonly EntityColumn GatewayNameEntityColumn = new EntityColumn(typeof(Gateway), "GatewayName", typeof(string), false, false, false);


		/// <summary>
		/// MaxTextLength declares a 15-character limit. The setter writes the column itself only
		/// when SetInterceptor returns false; when it returns true, the direct write is skipped and
		/// any write is left to the interceptor through the lambda passed.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(15)]
		public virtual string GatewayName
		{
			get
			{
				string tempValue = default(string);
				if (GetInterceptor("GatewayName", () => GetGatewayNameImpl(), out tempValue)) return tempValue;
				return GetGatewayNameImpl();
			}
			set
			{
				if(!SetInterceptor("GatewayName", value,  v => SetGatewayNameImpl(v))) SetGatewayNameImpl(value);
			}
		}
		private string GetGatewayNameImpl()
		{
			return (string) GetColumnValue(GatewayNameColumn, typeof(string), false);
		}
		private void SetGatewayNameImpl(string value)
		{
			SetColumnValue(GatewayNameColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
public virtual DataColumn IsAirColumn
		{
			get
			{
				return TypedTable.IsAirColumn;
			}
		}

		public static readonly EntityColumn IsAirEntityColumn = new EntityColumn(typeof(Gateway), "IsAir", typeof(bool), false, false, false);


		[DBDataType(typeof(bool))]
		public virtual bool IsAir
		{
			get
			{
				bool tempValue = default(bool);
				if (GetInterceptor("IsAir", () => GetIsAirImpl(), out tempValue)) return tempValue;
				return GetIsAirImpl();
			}
			set
			{
				if(!SetInterceptor("IsAir", value,  v => SetIsAirImpl(v))) SetIsAirImpl(value);
			}
		}
		private bool GetIsAirImpl()
		{
			return (bool) GetColumnValue(IsAirColumn, typeof(bool), false);
		}
		private void SetIsAirImpl(bool value)
		{
			SetColumnValue(IsAirColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced),BindingBrowsable(false)]
public virtual DataColumn RowVersionColumn
		{
			get
			{
				return TypedTable.RowVersionColumn;
			}
		}

		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Gateway), "RowVersion", typeof(int), false, false, false);


		/// <summary>
		/// Plain read/write int column using the same interceptor pattern as GatewayName for both
		/// accessors.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int tempValue = default(int);
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out tempValue)) return tempValue;
				return GetRowVersionImpl();
			}
			set
			{
				if(!SetInterceptor("RowVersion", value,  v => SetRowVersionImpl(v))) SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl()
		{
			return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value)
		{
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion
		#region RelationHelperColumns
		#endregion

	}
}
