using System;
using System.Data;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of ListDeclarationViewObject
  /// </summary>
  [Serializable]
  public sealed class ListDeclarationViewObject : ListDeclarationViewObjectDataRow, IDeclarationViewObject
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private ListDeclarationViewObject() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public ListDeclarationViewObject(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    #region Properties and Methods

    public ListDeclarationViewObject Self
    {
      get { return this; }
    }

    public Declaration GetDeclarationFromViewObject()
    {
      return PersistenceManager.GetEntity<Declaration>(DeclarationQueries.GetDeclarationById(DeclarationID));

    }
    #endregion Properties

  }
}
