using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;
using FensaFen.Util;
using System.ComponentModel;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Entity class which represents the base class for DataRow
	/// objects based on the RoleBase DataTable.
	/// </summary>
	/// <remarks>
	/// Rows should not implement logic in this class. <see cref="RoleBase" />.
	/// </remarks>
    [Serializable]
	public abstract class RoleBaseDataRow : CyretixBusinessObject
    {
        #region Public Ctors
		/// <summary>
		/// Ctor used during the creation of entities as they
		/// are being returned from the database.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="DataRowBuilder"/> instance</param>
        protected RoleBaseDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        #endregion		

		/// <summary>
		/// Returns the strongly typed Table that created this DataRow.
		/// </summary>
		/// <remarks>
		/// Use this property when you need to access the strongly typed columns created for this entity.
		/// </remarks>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new RoleBaseDataTable TypedTable
        {
            get { return (RoleBaseDataTable)(base.Table); }
        }

		#region Public "Virtual" Column Properties - Can be Overridden for Interception

		/// <summary>
		/// Gets or sets the value in the RoleNameColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="DataColumn" /> instance representing the RoleNameColumn column.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RoleNameColumn 
		{
			get { return TypedTable.RoleNameColumn; }
		}


		/// <summary>
		/// Gets or sets the value of the RoleName property, in the RoleNameColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="System.String" /> instance representing the value in the RoleNameColumn column.
		/// </value>
		[DBDataType(typeof(String))]	
		[MaxTextLength(50)]
        public virtual string RoleName
        {
            get 
			{
				string result;
                if (GetInterceptor("RoleName", () => GetRoleNameImpl(), out result))
                {
                    return result;
                }
                return GetRoleNameImpl();
            }
            set 
			{
                if (!SetInterceptor("RoleName", value, (v) => SetRoleNameImpl(v)))
                {
                    SetRoleNameImpl(value);
                }
            }
        }

        private String GetRoleNameImpl()
        {
            return (String)(GetColumnValue(RoleNameColumn, typeof(String), false));
        }

        private void SetRoleNameImpl(String value)
        {
            SetColumnValue(RoleNameColumn, value);
        }

        #endregion
    }
}
