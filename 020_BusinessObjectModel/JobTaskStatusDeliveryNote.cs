/*
 * Link row joining a JobTaskStatus to a DeliveryNote; Create makes it through the status's
 * persistence manager and sets both foreign keys via the inherited relation setters. Unlike
 * JobTaskStatusDeclaration it does not override Delete.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;


  [Serializable()]
  public sealed class JobTaskStatusDeliveryNote : JobTaskStatusDeliveryNoteDataRow {
    private JobTaskStatusDeliveryNote() : this(null) {}

    public JobTaskStatusDeliveryNote(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    internal static JobTaskStatusDeliveryNote Create(JobTaskStatus jobTaskStatus, DeliveryNote deliveryNote) {
      // A null jobTaskStatus throws here.
      JobTaskStatusDeliveryNote jobTaskStatusDeliveryNote = Create<JobTaskStatusDeliveryNote>(jobTaskStatus.PersistenceManager);
      jobTaskStatusDeliveryNote.JobTaskStatus = jobTaskStatus;
      jobTaskStatusDeliveryNote.DeliveryNote = deliveryNote;
      return jobTaskStatusDeliveryNote;
    }
  }
}
