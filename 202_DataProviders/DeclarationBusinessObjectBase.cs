/*
 * Supplies the shared bases for declaration entities, tables and rows.
 * DeclarationBusinessObjectBase finds and caches the name of an entity's primary key column. Its
 * static Create<T> uses that name to key a new entity with GuidComb.NewComb before adding the
 * entity to its persistence manager. The table base only forwards its overrides to EntityTable,
 * and the row base adds a typed view of its table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [Serializable]
    public abstract class DeclarationBusinessObjectBase : CommonEntity, IDeclarationDataBusinessObject
    {
        /// <summary>
        /// Cached per instance, not per type, and null until PrimaryKeyName first finds a key
        /// column.
        /// </summary>
        private string m_PrimaryKeyName;

        protected DeclarationBusinessObjectBase(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        public string PrimaryKeyName
        {
            get
            {
                // Scans the entity columns of the runtime type and keeps the name of the first one
                // marked as primary key. If none is marked, the field stays null and the scan
                // repeats on every read.
                if (m_PrimaryKeyName == null)
                {
                    foreach (EntityColumn column in EntityColumn.GetEntityColumns(this.GetType()))
                    {
                        if (column.IsPrimaryKeyColumn)
                        {
                            m_PrimaryKeyName = column.ColumnName;
                            break;
                        }
                    }
                }
                return m_PrimaryKeyName;
            }
        }

        /// <summary>
        /// Used by the sealed entities, for example Declaration.Create, to get a new entity that
        /// already has its key.
        /// </summary>
        protected internal static T Create<T>(PersistenceManager pManager)
            where T : Entity, IDeclarationDataBusinessObject
        {
            T returnFoundEntity = pManager.CreateEntity<T>();
            // The key is set before AddToManager so the entity joins the manager with its final
            // key. This relies on PrimaryKeyName finding a key column for T.
            returnFoundEntity[returnFoundEntity.PrimaryKeyName] = CYRETIX.Common.GuidComb.NewComb();
            returnFoundEntity.AddToManager();
            return returnFoundEntity;
        }
    }

    /// <summary>
    /// Base class for the declaration data tables.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class DeclarationBusinessObjectBaseDataTable : EntityTable
    {
        public DeclarationBusinessObjectBaseDataTable()
        {
        }

        protected DeclarationBusinessObjectBaseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }
        /// <summary>
        /// Both overrides only forward to the base; derived tables such as
        /// DeclarationConfigurationDataTable add their own mapping and captions.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
        }
    }
    /// <summary>
    /// Base class for the declaration data rows. 
    /// </summary>
    /// <remarks>
    /// You may add properties to the <see cref="DeclarationBusinessObjectBaseDataTable">DeclarationBusinessObjectBaseDataTable</see> or <see cref="DeclarationBusinessObjectBaseDataRow">DeclarationBusinessObjectBaseDataRow</see>classes.
    /// </remarks>

    [Serializable]
    public abstract class DeclarationBusinessObjectBaseDataRow : Entity
    {
        protected DeclarationBusinessObjectBaseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #region DataProperties

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public DeclarationBusinessObjectBaseDataTable TypedTable
        {
            get
            {
                // Casts the base table, so the cast throws InvalidCastException if the row's table
                // does not derive from DeclarationBusinessObjectBaseDataTable.
                return (DeclarationBusinessObjectBaseDataTable)base.Table;
            }
        }
        #endregion
    }
}
