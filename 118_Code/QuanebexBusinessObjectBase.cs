using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// This file contains common code for the all the Entities in the model.
  /// </summary>
  [Serializable]
  public abstract class QuanebexBusinessObjectBase : QuanebexBusinessObjectBaseDataRow, IQuanebexDataBusinessObject {

    private string m_PrimaryKeyName;

    /// <summary>
    /// Constructor called for new row creation
    /// </summary>
    /// <param name="pRowBuilder">
    /// </param>
    protected QuanebexBusinessObjectBase(DataRowBuilder pRowBuilder):
      base(pRowBuilder) {
    }

    /// <summary>
    /// Returns the name of this type's primary key column.
    /// </summary>
    public string PrimaryKeyName {
      get {
        if (m_PrimaryKeyName == null) {
          foreach (EntityColumn column in EntityColumn.GetEntityColumns(GetType())) {
            if (column.IsPrimaryKeyColumn) {
              m_PrimaryKeyName = column.ColumnName;
              break;
            }
          }
        }
        return m_PrimaryKeyName;
      }
    }

    /// <summary>
    /// Helps in DevForce creation process.
    /// </summary>
    protected internal static T Create<T>(PersistenceManager pManager) where T : Entity, IQuanebexDataBusinessObject {
      T newInstance = pManager.CreateEntity<T>();
      ((DataRow)newInstance)[((IQuanebexDataBusinessObject)newInstance).PrimaryKeyName] = GuidComb.NewComb();
      newInstance.AddToManager();
      return newInstance;
    }
  }

  /// <summary>
  /// This file contains common code for the all the Entities in the model.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class QuanebexBusinessObjectBaseDataTable : FensaFen.Persistence.EntityTable {

    /// <summary>
    /// Default constructor.
    /// </summary>
    public QuanebexBusinessObjectBaseDataTable() {
    }

    /// <summary>
    /// Protected constructor from deserialization. See <see cref="ISerializable"/>.
    /// </summary>
    protected QuanebexBusinessObjectBaseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Updates the mapping info for this model.
    /// </summary>

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initializes column properties specific to this domain model.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
    }

  }

  /// <summary>
  /// This file contains common code for the all the Entities in the model.
  /// </summary>
  [Serializable]
  public abstract class QuanebexBusinessObjectBaseDataRow : Entity {

    /// <summary>
    /// Constructor called for new row creation
    /// </summary>
    /// <param name="pRowBuilder">
    /// </param>
    protected QuanebexBusinessObjectBaseDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder) { }

    #region TypedTable Property
    /// <summary>
    /// Property containing this object's typed DataTable
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new QuanebexBusinessObjectBaseDataTable TypedTable {
      get { return (QuanebexBusinessObjectBaseDataTable) Table; }
    }

    #endregion
  }
}
