/*
 * Typed row base for ERTS role settings. It holds static column metadata, a parent link to the
 * owning ErtsRole through the RoleID column, a read-only list of ErtsRoleBadge children, and one
 * property per column. Each value and relation property follows the same two-step path: it first
 * offers the access to GetInterceptor or SetInterceptor under the property's own name, together
 * with a delegate to its private Impl method, and calls that Impl itself only when the interceptor
 * returns false. The Impl methods read and write through GetColumnValue and SetColumnValue, using
 * column objects taken from the typed ErtsRoleSettingDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Security;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{  
     /// <summary>
     /// Represents the non strongly typed base class for EntityObject-derived classes. 
     /// </summary>
     [Serializable]     
     public abstract class ErtsRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {
        
        #region EntityColumn Definitions
        /// <summary>
        /// Column metadata tied to ErtsRoleSetting, the class built on this row. Every column here
        /// passes false as the fourth argument, matching getters that all read non-nullable values.
        /// ErtsRoleID alone has the fifth argument true, while RoleID is the separate column that
        /// points at the owning role.
        /// </summary>
        public static readonly EntityColumn ErtsRoleIDEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "ErtsRoleID", typeof (System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "RoleID", typeof (System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Name is a string declared non-nullable, unlike the string columns of ErtsRole; the Name
        /// property below also carries a 50-character limit.
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "Name", typeof (string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsAirlineFallbackShedEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "IsAirlineFallbackShed", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RequireWarehouseLocationEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "RequireWarehouseLocation", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PrintReleaseNoteOnClearanceEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "PrintReleaseNoteOnClearance", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CreatePrearrivalFromP5EntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "CreatePrearrivalFromP5", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RenominateOnFrnEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "RenominateOnFrn", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn SplitOnFrdEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "SplitOnFrd", typeof (bool), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof (ErtsRoleSetting), "RowVersion", typeof (int), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion

        /// <summary>
        /// Only forwards the DataRowBuilder; all of the row's values live in its columns.
        /// </summary>
        protected ErtsRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
                
        /// <summary>
        /// Gets the strong-typed 'parent' <see cref="ErtsRoleSettingDataTable"/> 
        /// to which this <see cref="DataRow"/> belongs.
        /// </summary>                
        [ BindingBrowsable(false),System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]      
        public ErtsRoleSettingDataTable TypedTable {
            // Casts Table directly, so use on a row of another table type throws
            // InvalidCastException; every column accessor below goes through this property.
            get{ return (ErtsRoleSettingDataTable)Table;}
        }
        
        /// <summary>
        /// Gets the <see cref="Type"/> of the underlying <see cref="DataTable "/> 
        /// class used by this object.
        /// </summary>
        /// <returns>
        /// A <see cref="Type"/> object that represents the table class.
        /// </returns>  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            // Static, so it names the table type without needing a row instance.
            return typeof(ErtsRoleSettingDataTable);
        }
        
        [ BindingBrowsable(false),System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {get{return ""; }}

        [ BindingBrowsable(false),System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {get{return false; }}

        #region Parent Relation ErtsRole_ErtsRoleSetting

        
        /// <summary>
        /// Parent side of the ErtsRole_ErtsRoleSetting relation, the same relation that
        /// ErtsRoleDataRow.Settings follows in the other direction.
        /// </summary>
        [RelationProperty("ErtsRole_ErtsRoleSetting", QueryDirection.ParentQuery)]                        
        public virtual ErtsRole ErtsRole {
            get {
                ErtsRole value;
                // GetInterceptor receives the property name and a delegate for the default read.
                // When it returns true, the getter returns whatever it placed in value and does
                // not call ErtsRoleImpl here. When it returns false, the getter reads through
                // ErtsRoleImpl itself.
                if(!GetInterceptor("ErtsRole", () => ErtsRoleImpl(), out value)) { 
                    value = ErtsRoleImpl(); 
                }
                return value; 
            }
            set {
                // Writes work the same way: when SetInterceptor returns true the assignment is
                // left to it, otherwise ErtsRoleImpl(value) runs directly.
                if(!SetInterceptor("ErtsRole", value, v => ErtsRoleImpl(v))) { 
                    ErtsRoleImpl(value); 
                }         
            }
        }

        private ErtsRole ErtsRoleImpl() {
            // Unlike the badge list, this lookup passes the persistence manager's
            // DefaultQueryStrategy explicitly.
            return GetParent<ErtsRole>(EntityRelations.ErtsRole_ErtsRoleSetting,PersistenceManager.DefaultQueryStrategy);
        }

        private void ErtsRoleImpl(ErtsRole value) {
                        
            // A null role clears RoleID with SetNull. Any other role has its RoleIDColumn value
            // copied into this row's RoleID, so a role whose RoleID is g leaves this setting's
            // RoleID equal to g.
            if(value == null) {
                SetNull(RoleIDColumn);
            } else {
                SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
            }
            // Raised after both branches, so clearing the role notifies listeners too; this is the
            // only setter in the class that calls OnPropertyChanged itself.
            OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
        }  
        
        #endregion

        #region Referencing Relation ErtsRoleSetting_ErtsRoleBadge

        
        /// <summary>
        /// Child list of badges, read-only and with no setter, so badges are not attached through
        /// this property.
        /// </summary>
        [RelationProperty("ErtsRoleSetting_ErtsRoleBadge", QueryDirection.ChildQuery)]        
        public virtual ReadOnlyEntityList<ErtsRoleBadge> ErtsRoleBadges {
            get {
                ReadOnlyEntityList<ErtsRoleBadge> value;
                if(!GetInterceptor("ErtsRoleBadges", () => ErtsRoleBadgesImpl(), out value)) { 
                    value = ErtsRoleBadgesImpl(); 
                }
                return value; 
            }
        }

        private ReadOnlyEntityList<ErtsRoleBadge> ErtsRoleBadgesImpl() {
            return GetManagedChildren<ErtsRoleBadge>(EntityRelations.ErtsRoleSetting_ErtsRoleBadge);        
        }
        #endregion
   
    
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn ErtsRoleIDColumn {
            // Takes the column from a typed property of ErtsRoleSettingDataTable, rather than by
            // name lookup as ErtsRoleDataRow does.
            get { return TypedTable.ErtsRoleIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]          
        public virtual System.Guid ErtsRoleID {
            get {
                System.Guid value;
                if(!GetInterceptor("ErtsRoleID", () => ErtsRoleIDImpl(), out value)) { 
                    value = ErtsRoleIDImpl(); 
                }
                return value; 
            }
        } 
        private System.Guid ErtsRoleIDImpl() {
            // Read with the nullable flag false and unboxed to Guid, the same form every getter in
            // this class uses.
            return (System.Guid)GetColumnValue(ErtsRoleIDColumn, typeof(System.Guid), false);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn RoleIDColumn {
            get { return TypedTable.RoleIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]          
        public virtual System.Guid RoleID {
            get {
                System.Guid value;
                if(!GetInterceptor("RoleID", () => RoleIDImpl(), out value)) { 
                    value = RoleIDImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("RoleID", value, v => RoleIDImpl(v))) { 
                    RoleIDImpl(value); 
                }         
            }
        } 
        private System.Guid RoleIDImpl() {
            return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
        }

        private void RoleIDImpl( System.Guid value ) {
            // Passes the Guid straight to SetColumnValue with no lookup of a matching role.
            SetColumnValue(RoleIDColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn NameColumn {
            get { return TypedTable.NameColumn; }
        }

        /// <summary>
        /// Declares a 50-character limit on Name; NameImpl itself does not check the length.
        /// </summary>
        [MaxTextLength(50)]          
        [DBDataType(typeof(string))]          
        public virtual string Name {
            get {
                string value;
                if(!GetInterceptor("Name", () => NameImpl(), out value)) { 
                    value = NameImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("Name", value, v => NameImpl(v))) { 
                    NameImpl(value); 
                }         
            }
        } 
        private string NameImpl() {
            return (string)GetColumnValue(NameColumn, typeof(string), false);
        }

        private void NameImpl( string value ) {
            // Writes the string as given; a null value is handed to SetColumnValue unchanged.
            SetColumnValue(NameColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn IsAirlineFallbackShedColumn {
            get { return TypedTable.IsAirlineFallbackShedColumn; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool IsAirlineFallbackShed {
            get {
                bool value;
                if(!GetInterceptor("IsAirlineFallbackShed", () => IsAirlineFallbackShedImpl(), out value)) { 
                    value = IsAirlineFallbackShedImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("IsAirlineFallbackShed", value, v => IsAirlineFallbackShedImpl(v))) { 
                    IsAirlineFallbackShedImpl(value); 
                }         
            }
        } 
        private bool IsAirlineFallbackShedImpl() {
            return (bool)GetColumnValue(IsAirlineFallbackShedColumn, typeof(bool), false);
        }

        private void IsAirlineFallbackShedImpl( bool value ) {
            SetColumnValue(IsAirlineFallbackShedColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn RequireWarehouseLocationColumn {
            get { return TypedTable.RequireWarehouseLocationColumn; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool RequireWarehouseLocation {
            // As with each flag, the string given to both interceptors is the property's own name,
            // and the Impl pair touches only its own column.
            get {
                bool value;
                if(!GetInterceptor("RequireWarehouseLocation", () => RequireWarehouseLocationImpl(), out value)) { 
                    value = RequireWarehouseLocationImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("RequireWarehouseLocation", value, v => RequireWarehouseLocationImpl(v))) { 
                    RequireWarehouseLocationImpl(value); 
                }         
            }
        } 
        private bool RequireWarehouseLocationImpl() {
            return (bool)GetColumnValue(RequireWarehouseLocationColumn, typeof(bool), false);
        }

        private void RequireWarehouseLocationImpl( bool value ) {
            SetColumnValue(RequireWarehouseLocationColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn PrintReleaseNoteOnClearanceColumn {
            get { return TypedTable.PrintReleaseNoteOnClearanceColumn; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool PrintReleaseNoteOnClearance {
            get {
                bool value;
                if(!GetInterceptor("PrintReleaseNoteOnClearance", () => PrintReleaseNoteOnClearanceImpl(), out value)) { 
                    value = PrintReleaseNoteOnClearanceImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("PrintReleaseNoteOnClearance", value, v => PrintReleaseNoteOnClearanceImpl(v))) { 
                    PrintReleaseNoteOnClearanceImpl(value); 
                }         
            }
        } 
        private bool PrintReleaseNoteOnClearanceImpl() {
            return (bool)GetColumnValue(PrintReleaseNoteOnClearanceColumn, typeof(bool), false);
        }

        private void PrintReleaseNoteOnClearanceImpl( bool value ) {
            SetColumnValue(PrintReleaseNoteOnClearanceColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn CreatePrearrivalFromP5Column {
            get { return TypedTable.CreatePrearrivalFromP5Column; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool CreatePrearrivalFromP5 {
            get {
                bool value;
                if(!GetInterceptor("CreatePrearrivalFromP5", () => CreatePrearrivalFromP5Impl(), out value)) { 
                    value = CreatePrearrivalFromP5Impl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("CreatePrearrivalFromP5", value, v => CreatePrearrivalFromP5Impl(v))) { 
                    CreatePrearrivalFromP5Impl(value); 
                }         
            }
        } 
        private bool CreatePrearrivalFromP5Impl() {
            return (bool)GetColumnValue(CreatePrearrivalFromP5Column, typeof(bool), false);
        }

        private void CreatePrearrivalFromP5Impl( bool value ) {
            SetColumnValue(CreatePrearrivalFromP5Column, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn RenominateOnFrnColumn {
            get { return TypedTable.RenominateOnFrnColumn; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool RenominateOnFrn {
            get {
                bool value;
                if(!GetInterceptor("RenominateOnFrn", () => RenominateOnFrnImpl(), out value)) { 
                    value = RenominateOnFrnImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("RenominateOnFrn", value, v => RenominateOnFrnImpl(v))) { 
                    RenominateOnFrnImpl(value); 
                }         
            }
        } 
        private bool RenominateOnFrnImpl() {
            return (bool)GetColumnValue(RenominateOnFrnColumn, typeof(bool), false);
        }

        private void RenominateOnFrnImpl( bool value ) {
            SetColumnValue(RenominateOnFrnColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn SplitOnFrdColumn {
            get { return TypedTable.SplitOnFrdColumn; }
        }

        [DBDataType(typeof(bool))]          
        public virtual bool SplitOnFrd {
            get {
                bool value;
                if(!GetInterceptor("SplitOnFrd", () => SplitOnFrdImpl(), out value)) { 
                    value = SplitOnFrdImpl(); 
                }
                return value; 
            }
            // Last of the boolean flags; like the others, its setter raises no change notification
            // of its own.
            set {
                if(!SetInterceptor("SplitOnFrd", value, v => SplitOnFrdImpl(v))) { 
                    SplitOnFrdImpl(value); 
                }         
            }
        } 
        private bool SplitOnFrdImpl() {
            return (bool)GetColumnValue(SplitOnFrdColumn, typeof(bool), false);
        }

        private void SplitOnFrdImpl( bool value ) {
            SetColumnValue(SplitOnFrdColumn, value);
        }  
        
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced),BindingBrowsable(false)]          
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// RowVersion has a public setter like the other columns and is written through
        /// RowVersionImpl with no extra handling.
        /// </summary>
        [DBDataType(typeof(int))]          
        public virtual int RowVersion {
            get {
                int value;
                if(!GetInterceptor("RowVersion", () => RowVersionImpl(), out value)) { 
                    value = RowVersionImpl(); 
                }
                return value; 
            }
            set {
                if(!SetInterceptor("RowVersion", value, v => RowVersionImpl(v))) { 
                    RowVersionImpl(value); 
                }         
            }
        } 
        private int RowVersionImpl() {
            // Read as a non-nullable int, matching the int type declared in
            // RowVersionEntityColumn.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void RowVersionImpl( int value ) {
            SetColumnValue(RowVersionColumn, value);
        }  

      
    }
}
