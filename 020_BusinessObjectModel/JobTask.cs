using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of JobTask
  /// </summary>
  [Serializable]
  public sealed class JobTask : JobTaskDataRow
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private JobTask() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public JobTask(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

    #region Public Methods, Functions and Properties

    public static JobTask GetJobTaskByKey(PersistenceManager manager, string taskKey)
    {
      return manager.GetEntity<JobTask>(JobTaskQueries.GetJobTaskFromTaskKey(taskKey));
    }
    #endregion
  }
}
