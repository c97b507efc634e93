/*
 * Link row joining a JobTaskStatus to a Declaration: Create fills both foreign keys through the
 * inherited relation setters, and Delete marks the row instead of removing it.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;


  [Serializable()]
  public sealed class JobTaskStatusDeclaration : JobTaskStatusDeclarationDataRow {
    private JobTaskStatusDeclaration() : this(null) {}

    public JobTaskStatusDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    internal static JobTaskStatusDeclaration Create(JobTaskStatus jobTaskStatus, Declaration declaration) {
      JobTaskStatusDeclaration jobTaskStatusDeclaration = Create<JobTaskStatusDeclaration>(jobTaskStatus.PersistenceManager);
      jobTaskStatusDeclaration.JobTaskStatus = jobTaskStatus;
      jobTaskStatusDeclaration.Declaration = declaration;
      return jobTaskStatusDeclaration;
    }

    public override void Delete()
    {
        // The base Delete is not called, so the row stays in its table with IsDeleted set to true.
        this.IsDeleted = true;
    }

  }
}
