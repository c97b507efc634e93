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
	/// objects based on the Representation DataTable.
	/// </summary>
	/// <remarks>
	/// Rows should not implement logic in this class. <see cref="Representation" />.
	/// </remarks>
    [Serializable]
	public abstract class RepresentationDataRow : Entity, IRdbEntity
    {
        #region Public Static Instances - EntityColumnWithLocalQueryOption

		/// <summary>
		/// Static <see cref="EntityColumn" /> instance representing the RepresentationID property.
		/// </summary>
		public readonly static EntityColumn RepresentationIDEntityColumn =
			new EntityColumn(typeof(Representation), "RepresentationID", typeof(Guid), false, true, false);
		/// <summary>
		/// Static <see cref="EntityColumn" /> instance representing the Value property.
		/// </summary>
		public readonly static EntityColumn ValueEntityColumn =
			new EntityColumn(typeof(Representation), "Value", typeof(String), false, false, false);
		/// <summary>
		/// Static <see cref="EntityColumn" /> instance representing the Description property.
		/// </summary>
		public readonly static EntityColumn DescriptionEntityColumn =
			new EntityColumn(typeof(Representation), "Description", typeof(String), false, false, false);
		/// <summary>
		/// Static <see cref="EntityColumn" /> instance representing the RowVersion property.
		/// </summary>
		public readonly static EntityColumn RowVersionEntityColumn =
			new EntityColumn(typeof(Representation), "RowVersion", typeof(int), false, false, false);
        #endregion

		#region Public Ctors
		/// <summary>
		/// Ctor used during the creation of entities as they
		/// are being returned from the database.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="DataRowBuilder"/> instance</param>
        protected RepresentationDataRow(DataRowBuilder pRowBuilder)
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
        public new RepresentationDataTable TypedTable
        {
            get { return (RepresentationDataTable)(base.Table); }
        }

        /// <summary>
        /// Returns the Type of the corresponding strongly typed DataTable.
        /// </summary>
        /// <returns>
        /// Type instance of the corresponding strongly typed DataTable.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(RepresentationDataTable);
        }

        /// <summary>
        /// Only used when fetching related child entities. Allows you to provide
        /// additional Where conditions on the related child query.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <summary>
        /// Only used when fetching related child entities. Allows you to force the
        /// use of Distinct when executing the related child query.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }



        #region Management of Relationships - Exposed as properties.

        /// <summary>
        /// Relation property exposing the child entities of the <see cref="Representation_ExportAirRoleSetting" /> relation.
        /// </summary>
        [RelationProperty("Representation_ExportAirRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExportAirRoleSetting> ExportAirRoleSettings
        {
            get
            {
                ReadOnlyEntityList<ExportAirRoleSetting> result;
                if (GetInterceptor("ExportAirRoleSettings", () => GetExportAirRoleSettingsImpl(), out result))
                {
                    return result;
                }
                return GetExportAirRoleSettingsImpl();
            }
        }

        private ReadOnlyEntityList<ExportAirRoleSetting> GetExportAirRoleSettingsImpl()
        {
            return GetManagedChildren<ExportAirRoleSetting>(EntityRelations.Representation_ExportAirRoleSetting);
        }

        /// <summary>
        /// Relation property exposing the child entities of the <see cref="Representation_ExportOceanRoleSetting" /> relation.
        /// </summary>
        [RelationProperty("Representation_ExportOceanRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExportOceanRoleSetting> ExportOceanRoleSettings
        {
            get
            {
                ReadOnlyEntityList<ExportOceanRoleSetting> result;
                if (GetInterceptor("ExportOceanRoleSettings", () => GetExportOceanRoleSettingsImpl(), out result))
                {
                    return result;
                }
                return GetExportOceanRoleSettingsImpl();
            }
        }

        private ReadOnlyEntityList<ExportOceanRoleSetting> GetExportOceanRoleSettingsImpl()
        {
            return GetManagedChildren<ExportOceanRoleSetting>(EntityRelations.Representation_ExportOceanRoleSetting);
        }

        /// <summary>
        /// Relation property exposing the child entities of the <see cref="Representation_ImportAirRoleSetting" /> relation.
        /// </summary>
        [RelationProperty("Representation_ImportAirRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ImportAirRoleSetting> ImportAirRoleSettings
        {
            get
            {
                ReadOnlyEntityList<ImportAirRoleSetting> result;
                if (GetInterceptor("ImportAirRoleSettings", () => GetImportAirRoleSettingsImpl(), out result))
                {
                    return result;
                }
                return GetImportAirRoleSettingsImpl();
            }
        }

        private ReadOnlyEntityList<ImportAirRoleSetting> GetImportAirRoleSettingsImpl()
        {
            return GetManagedChildren<ImportAirRoleSetting>(EntityRelations.Representation_ImportAirRoleSetting);
        }

        /// <summary>
        /// Relation property exposing the child entities of the <see cref="Representation_ImportOceanRoleSetting" /> relation.
        /// </summary>
        [RelationProperty("Representation_ImportOceanRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ImportOceanRoleSetting> ImportOceanRoleSettings
        {
            get
            {
                ReadOnlyEntityList<ImportOceanRoleSetting> result;
                if (GetInterceptor("ImportOceanRoleSettings", () => GetImportOceanRoleSettingsImpl(), out result))
                {
                    return result;
                }
                return GetImportOceanRoleSettingsImpl();
            }
        }

        private ReadOnlyEntityList<ImportOceanRoleSetting> GetImportOceanRoleSettingsImpl()
        {
            return GetManagedChildren<ImportOceanRoleSetting>(EntityRelations.Representation_ImportOceanRoleSetting);
        }

        #endregion

		#region Public "Virtual" Column Properties - Can be Overridden for Interception

		/// <summary>
		/// Gets or sets the value in the RepresentationIDColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="DataColumn" /> instance representing the RepresentationIDColumn column.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RepresentationIDColumn 
        {
            get { return TypedTable.RepresentationIDColumn; }
        }


		/// <summary>
		/// Gets the value of the RepresentationID property, or sets the RepresentationIDColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="System.Guid" /> instance representing the value in the RepresentationIDColumn column.
		/// </value>
		[DBDataType(typeof(Guid))]	
		public virtual Guid RepresentationID
		{
			get 
			{
				Guid result;
                if (GetInterceptor("RepresentationID", () => GetRepresentationIDImpl(), out result))
                {
                    return result;
                }
                return GetRepresentationIDImpl();
			}			
		}

        private Guid GetRepresentationIDImpl()
        {
            return (Guid)(GetColumnValue(RepresentationIDColumn, typeof(Guid), false));
        }

		/// <summary>
		/// Gets or sets the value in the ValueColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="DataColumn" /> instance representing the ValueColumn column.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ValueColumn 
		{
			get { return TypedTable.ValueColumn; }
		}


		/// <summary>
		/// Gets or sets the value of the Value property, in the ValueColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="System.String" /> instance representing the value in the ValueColumn column.
		/// </value>
		[DBDataType(typeof(String))]	
		[MaxTextLength(1)]
        public virtual string Value
        {
            get 
			{
				string result;
                if (GetInterceptor("Value", () => GetValueImpl(), out result))
                {
                    return result;
                }
                return GetValueImpl();
            }
            set 
			{
                if (!SetInterceptor("Value", value, (v) => SetValueImpl(v)))
                {
                    SetValueImpl(value);
                }
            }
        }

        private String GetValueImpl()
        {
            return (String)(GetColumnValue(ValueColumn, typeof(String), false));
        }

        private void SetValueImpl(String value)
        {
            SetColumnValue(ValueColumn, value);
        }

		/// <summary>
		/// Gets or sets the value in the DescriptionColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="DataColumn" /> instance representing the DescriptionColumn column.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn 
		{
			get { return TypedTable.DescriptionColumn; }
		}


		/// <summary>
		/// Gets or sets the value of the Description property, in the DescriptionColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="System.String" /> instance representing the value in the DescriptionColumn column.
		/// </value>
		[DBDataType(typeof(String))]	
		[MaxTextLength(23)]
        public virtual string Description
        {
            get 
			{
				string result;
                if (GetInterceptor("Description", () => GetDescriptionImpl(), out result))
                {
                    return result;
                }
                return GetDescriptionImpl();
            }
            set 
			{
                if (!SetInterceptor("Description", value, (v) => SetDescriptionImpl(v)))
                {
                    SetDescriptionImpl(value);
                }
            }
        }

        private String GetDescriptionImpl()
        {
            return (String)(GetColumnValue(DescriptionColumn, typeof(String), false));
        }

        private void SetDescriptionImpl(String value)
        {
            SetColumnValue(DescriptionColumn, value);
        }

		/// <summary>
		/// Gets or sets the value in the RowVersionColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="DataColumn" /> instance representing the RowVersionColumn column.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn 
		{
			get { return TypedTable.RowVersionColumn; }
		}


		/// <summary>
		/// Gets or sets the value of the RowVersion property, in the RowVersionColumn column.
		/// </summary>
		/// <value>
		/// A <see cref="System.Int32" /> instance representing the value in the RowVersionColumn column.
		/// </value>
		[DBDataType(typeof(Int32))]	
        public virtual int RowVersion
        {
            get 
			{
				int result;
                if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result))
                {
                    return result;
                }
                return GetRowVersionImpl();
            }
            set 
			{
                if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v)))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        private Int32 GetRowVersionImpl()
        {
            return (Int32)(GetColumnValue(RowVersionColumn, typeof(Int32), false));
        }

        private void SetRowVersionImpl(Int32 value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion
    }
}
