/*
 * A concrete job-declaration row that links a job header to a declaration and is deleted only by
 * flagging. Create builds the row in the job header's persistence manager and sets both parents.
 * Delete only raises IsDeleted and stamps the linked declaration's ModifiedOn.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  
  [Serializable]
  public sealed class JobDeclaration : JobDeclarationDataRow  {
    private JobDeclaration () : this((DataRowBuilder)null) {}
    public JobDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// jobHeader must not be null, because its PersistenceManager is read before anything else.
    /// </summary>
    internal static JobDeclaration Create(JobHeader jobHeader, Declaration declaration) {
      var jobDeclaration = CYRETIXBusinessObject.Create< JobDeclaration >(jobHeader.PersistenceManager);

      jobDeclaration.JobHeader  = jobHeader;
      jobDeclaration.Declaration= declaration;

      return jobDeclaration;
    }
  
    public override void Delete() {
      // Delete does not call base.Delete, so the row stays in its table and only the IsDeleted
      // flag changes.
      IsDeleted = true;
      //Declaration needs to update its ModifiedFields on deleting any related object
      if (!BusinessObjectFunctions.IsBusinessObjectNull(Declaration)) {
        Declaration.ModifiedOn = DateTime.Now;
      }
    }
  }
}
