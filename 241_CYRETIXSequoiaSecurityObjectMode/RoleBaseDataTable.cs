using System;
using System.Runtime.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class RoleBaseDataTable : CyretixBusinessObjectDataTable
    {
        #region Table Column Instance Variables
        private DataColumn mRoleNameColumn;
        #endregion

        #region Public Ctors
		/// <summary>
        /// Ctor used during the creation of a strongly named DataTable 
        /// inside of a DataSet.
        /// </summary>
        public RoleBaseDataTable()
		{

		}	
		#endregion
		
		#region SerializationCtor
		
        protected RoleBaseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo,pContext){}

        #endregion
        #region Public Properties - Columns

		/// <summary>
		/// Returns the DataColumn specific to this typed DataTable.
		/// </summary>	
		public DataColumn RoleNameColumn
        {
            get
            {
                if (mRoleNameColumn != null) return mRoleNameColumn;
                mRoleNameColumn = GetColumn("RoleName", true);
                return mRoleNameColumn;
            }
        }
        #endregion

		/// <summary>
		/// Updates the DataTable mapping information used during the update process.
		/// </summary>
        protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}	

		/// <summary>
		/// Performs the default column property initialization.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
        }
    }
}
