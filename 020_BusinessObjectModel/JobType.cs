using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of JobType
  /// </summary>
  [Serializable]
  public sealed class JobType : JobTypeDataRow
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private JobType() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public JobType(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

  }
}
