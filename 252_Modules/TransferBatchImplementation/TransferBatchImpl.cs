/*
 * Persists job-costing transfer batches and links sales and actual costs to them, using PetaPoco
 * against tables in the JobCosting schema. Callers first save a batch with SaveTransferBatch to
 * get its ID. The ID is then stamped onto sale and cost rows. Their transfer data is read back
 * through reporting views, and the batch's status, file name and history rows are written
 * afterwards. Every method opens its own database from the injected provider and disposes it
 * before returning, so no connection is shared between calls. Most write methods log failures and
 * rethrow; reads and SaveFilename let exceptions pass unlogged.
 */
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.TransferBatchImplementation
{
  /// <summary>
  /// Stateless apart from the injected provider, so one instance can serve successive calls; each
  /// method works on a fresh database object.
  /// </summary>
  public class TransferBatchImpl
  {
    /// <summary>
    /// Source of every database object used here; each method calls GetDatabase inside a using
    /// block rather than holding a connection in this field.
    /// </summary>
    private readonly IDatabaseProvider m_DatabaseProvider;

    public TransferBatchImpl(IDatabaseProvider databaseProvider)
    {
        m_DatabaseProvider = databaseProvider;
    }

    /// <summary>
    /// The logger is keyed to the declaring type found by reflection at type initialisation, i.e.
    /// this class, and is shared by all instances.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Inserts when TransferBatchId is Guid.Empty and updates otherwise, mutating and returning the
    /// caller's own batchData object. On insert, batchData gets the new ID, the creation stamps and
    /// the stored BatchReference. Modified stamps are set on every call. Any failure is logged and
    /// rethrown.
    /// </summary>
    public ITransferBatchData SaveTransferBatch(ITransferBatchData batchData, Guid userId)
    {
      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          Logger.Debug(x => x.Message("About to update a TransferBatch "));

          var insert = false;

          // An empty ID is the only signal for a new batch; the generated ID is written back onto
          // batchData so the caller learns it.
          if (batchData.TransferBatchId == Guid.Empty)
          {
            batchData.TransferBatchId = GuidComb.NewComb();
            insert = true;
            batchData.CreatedBy = userId;
            batchData.CreatedOn = DateTime.Now;
          }

          batchData.ModifiedBy = userId;
          batchData.ModifiedOn = DateTime.Now;

          var poco = new TransferBatchPoco();
          // ValueInjecter copies properties whose names and types match from batchData onto the
          // poco, so the poco carries the stamps set just above.
          poco.InjectFrom(batchData);

          Logger.Debug(x => x.Message(string.Format("Saving Transfer Batch with ID [{0}]", poco.TransferBatchId)));

          if (insert)
          {
            db.Insert(poco);
            // Reads BatchReference back from the row just inserted and copies it onto batchData,
            // so the returned object holds the value stored in the database rather than what the
            // caller passed in.
            batchData.BatchReference = db.First<string>("SELECT BatchReference FROM JobCosting.TransferBatch WHERE TransferBatchID= @0", poco.TransferBatchId);
          }
          else
          {
            // First throws when no row has this ID, so updating an unknown batch ends in the catch
            // block. The loaded row also supplies the original creation stamps.
            var existingBatch = db.First<TransferBatchPoco>("SELECT * FROM JobCosting.TransferBatch WHERE TransferBatchID=@0", poco.TransferBatchId);
            // Overwriting the poco's creation fields with the stored values means the update never
            // changes CreatedBy or CreatedOn, whatever the caller sent.
            poco.CreatedBy = existingBatch.CreatedBy;
            poco.CreatedOn = existingBatch.CreatedOn;
            db.Update(poco);
          }

          return batchData;
        }
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("An unexpected exception occured when saving Transfer Batch").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Sets TransferBatchID and a fixed SaleStatusID on every listed sale; a null or empty list
    /// returns without opening a database.
    /// </summary>
    public void UpdateSalesForTransferBatch(Guid transferBatchId, IList<ISaleData> sales)
    {
      if (sales == null || !sales.Any())
        return;

      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          // IDs are split into groups of at most 2000 because PetaPoco expands a list argument in
          // IN (@0) into one parameter per element, and SQL Server caps a command at 2100
          // parameters. For example, 4500 sales give three UPDATE statements of 2000, 2000 and 500
          // IDs.
          var idChunks =
            GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(sales.Select(x => x.SaleId).ToList().ToList());

          idChunks.ForEach(chunk =>
                             {
                               // Each chunk runs as a separate statement, so a failure in a later
                               // chunk leaves earlier chunks already executed unless an enclosing
                               // transaction undoes them.
                               var sql = global::PetaPoco.Sql.Builder.Append("UPDATE [JobCosting].[Sale] SET TransferBatchID=(@0), " +
                                          "[SaleStatusID] = @1", transferBatchId, Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"))
                                   .Where("SaleID IN (@0)", chunk);

                               db.Execute(sql);
                             });
        }
      }
      catch (Exception ex)
      {

        Logger.Error(x => x.Message("An unexpected exception occured when updating Sales for TransferBatch")
          .Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Same chunked pattern as UpdateSalesForTransferBatch but for ActualCost rows, setting the
    /// batch ID and a fixed ActualCostStatusID; null or empty input does nothing.
    /// </summary>
    public void UpdateActualCostsForTransferBatch(Guid transferBatchId, IList<IActualCostData> costs)
    {
      if (costs == null || !costs.Any())
        return;

      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          var idChunks =
            GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(costs.Select(x => x.ActualCostId).ToList().ToList());

          idChunks.ForEach(chunk =>
                             {
                               Logger.Debug(x => x.Message("About to update a TransferBatchID on ActualCost "));

                               var sql = global::PetaPoco.Sql.Builder.Append("UPDATE [JobCosting].[ActualCost] SET TransferBatchID=(@0), " +
                                          "[ActualCostStatusID] = @1", transferBatchId, Guid.Parse("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA"))
                                   .Where("ActualCostID IN (@0)", chunk);

                               db.Execute(sql);
                             });

        }
      }
      catch (Exception ex)
      {

        Logger.Error(
          x =>
          x.Message(string.Format("An unexpected exception occured when updating ActualCosts for TransferBatch: [{0}]", transferBatchId))
          .Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Sets the batch's status ID. An ID that matches no row updates nothing and raises no error.
    /// </summary>
    public void UpdateBatchStatus(Guid transferBatchId, Guid statusId)
    {
      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        using (db.Enlist())
        {
          Logger.Debug(x => x.Message("About to update a TransferBatchID on ActualCost "));

          var sql = global::PetaPoco.Sql.Builder.Append("UPDATE [JobCosting].[TransferBatch] SET TransferBatchStatusID=(@0)", statusId)
                        .Where("TransferBatchID = (@0)", transferBatchId);

          db.Execute(sql);
        }
      }
      catch (Exception ex)
      {

        Logger.Error(
          x =>
          x.Message(string.Format("An unexpected exception occured when updating Batch Status for TransferBatch: [{0}]", transferBatchId))
          .Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Builds one transfer record per sale that has a matching row in TransferBatchSalesView. Sales
    /// without such a row are dropped, so the result can be shorter than the input. Null or empty
    /// input returns an empty list.
    /// </summary>
    public IList<IJobCostingBatchTransferData> PopulateTransferSales(IList<ISaleData> sales)
    {
      if (sales == null || !sales.Any())
        return new List<IJobCostingBatchTransferData>();

      var transferList = new List<IJobCostingBatchTransferData>();
      var saleIdList = sales.Select(x => x.SaleId).ToList();
      using (var db = m_DatabaseProvider.GetDatabase())
      {
        Logger.Debug(x => x.Message(string.Format("About to query database for SalesInvoice with SaleIDs: [{0}]", saleIdList)));

        var idChunks = GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(saleIdList.ToList());
        idChunks.ForEach(chunk =>
                           {
                             var sql = global::PetaPoco.Sql.Builder
                                 .Select("[Sale].*, [V].*")
                                 .From("[JobCosting].[Sale] ")
                                 .InnerJoin("[JobCosting].[TransferBatchSalesView] [V]")
                                 .On("[Sale].[SaleID] = [v].[SaleId]")
                                 .Where("[Sale].[SaleID] IN (@0)", chunk);

                             db.Execute(sql);

                             // The multi-poco Fetch splits each joined row between SalePoco and
                             // TransferBatchSalesPoco. Results are gathered through the callback
                             // into transferList, and the value the callback returns is not used
                             // here.
                             db.Fetch<SalePoco, TransferBatchSalesPoco, SalePoco>(
                                 (sale, batch) =>
                                 {
                                   IJobCostingBatchTransferData transfer = new JobCostingBatchTransferData();

                                   ISaleData data = new SaleData();
                                   data.InjectFrom(sale);
                                   transfer.SalesData = data;
                                   transfer.AccountCode = batch.AccountCode;
                                   transfer.ChargeCodeId = batch.ChargeCodeId;
                                   // For sales the invoice date comes from the view's TaxDate
                                   // column, unlike the cost path, which takes it from the
                                   // purchase invoice.
                                   transfer.InvoiceDate = batch.TaxDate;
                                   transfer.InvoiceNumber = batch.InvoiceNumber;
                                   transfer.JobReference = batch.JobReference;

                                   transferList.Add(transfer);
                                   return sale;
                                 }, sql);
                           });
      }
      return transferList;
    }

    /// <summary>
    /// Builds one transfer record per actual cost that has a row in TransferBatchCostsView and a
    /// non-deleted purchase invoice. Costs failing either inner join are omitted; null or empty
    /// input returns an empty list.
    /// </summary>
    public IList<IJobCostingBatchTransferData> PopulateTransferCosts(IList<IActualCostData> costs)
    {
      if (costs == null || !costs.Any())
        return new List<IJobCostingBatchTransferData>();

      var transferList = new List<IJobCostingBatchTransferData>();
      var costIdList = costs.Select(x => x.ActualCostId).ToList();

      using (var db = m_DatabaseProvider.GetDatabase())
      {
        Logger.Debug(x => x.Message(string.Format("About to query database for PurchaseInvoice with IDs: [{0}]", costIdList)));

        var idChunks = GroupIdsIntoChunks.GroupIdsIntoChunksOf2000(costIdList.ToList());
        idChunks.ForEach(chunk =>
                           {
                             // Selecting three tables in this order lets the three-poco Fetch
                             // below map ActualCost, view and PurchaseInvoice columns to their
                             // pocos in turn.
                             var sql = global::PetaPoco.Sql.Builder
                                 .Select("[C].*, [V].*, [PI].*")
                                 .From("[JobCosting].[ActualCost] [C] ")
                                 .InnerJoin("[JobCosting].[TransferBatchCostsView] [V]")
                                 .On("[C].[ActualCostID] = [v].[ActualCostID]")
                                 .InnerJoin("[JobCosting].[PurchaseInvoice] [PI]")
                                 .On("[PI].[PurchaseInvoiceID] = [C].[PurchaseInvoiceID] AND [PI].[IsDeleted] = 0")
                                 .Where("[C].[ActualCostID] IN (@0)", chunk);


                             db.Execute(sql);

                             db.Fetch<ActualCostPoco, TransferBatchCostsPoco, PurchaseInvoicePoco, ActualCostPoco>(
                                 (cost, batch, purchaseInvoice) =>
                                 {
                                   IJobCostingBatchTransferData transfer = new JobCostingBatchTransferData();

                                   IActualCostData data = new ActualCostData();
                                   data.InjectFrom(cost);
                                   transfer.ActualCost = data;
                                   transfer.AccountCode = batch.AccountCode;
                                   transfer.ChargeCodeId = batch.ChargeCodeId;
                                   // The invoice date is taken from the joined purchase invoice
                                   // rather than from the view.
                                   transfer.InvoiceDate = purchaseInvoice.InvoiceDate;
                                   transfer.InvoiceNumber = batch.InvoiceNumber;
                                   transfer.AccountReference = batch.AccountReference;
                                   transferList.Add(transfer);
                                   return cost;
                                 }, sql);

                           });
      }
      return transferList;
    }

    /// <summary>
    /// Inserts one history row and returns the same object, now carrying its ID. Null input returns
    /// null without touching the database. An empty TransferBatchHistoryId is replaced with a
    /// generated one before the insert.
    /// </summary>
    internal ITransferBatchHistoryData AddJobCostingBatchTransferHistoryData(
      ITransferBatchHistoryData transferBatchHistoryData)
    {
      if (transferBatchHistoryData == null)
        return null;

      Logger.Debug(
        x =>
        x.Message(string.Format("About to insert tranfer history row batch with Id: [{0}]",
                                transferBatchHistoryData.TransferBatchId)));
      try
      {
        if (transferBatchHistoryData.TransferBatchHistoryId == Guid.Empty)
        {
          transferBatchHistoryData.TransferBatchHistoryId = GuidComb.NewComb();
        }

        var transferHistoryPoco = new TransferBatchHistoryPoco();
        transferHistoryPoco.InjectFrom(transferBatchHistoryData);

        // Unlike the batch update methods, this insert does not call Enlist.
        using (var db = this.m_DatabaseProvider.GetDatabase())
        {
          db.Insert(transferHistoryPoco);
        }

        return transferBatchHistoryData;
      }
      catch (Exception ex)
      {

        Logger.Error(
          x =>
          x.Message(string.Format("An unexpected exception occured when Adding JobCostingBatchTransferHistoryData"))
          .Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Loads a batch together with all its history rows. The left join yields one row per history
    /// entry, or a single row with no history. Returns null when no batch has this ID, since the
    /// callback then never runs.
    /// </summary>
    public ITransferBatchData GetTransferBatchById(Guid transferBatchId)
    {
      using (var db = m_DatabaseProvider.GetDatabase())
      {
        Logger.Debug(x => x.Message(string.Format("About to query database for TransferBatch with ID: [{0}]", transferBatchId)));

        var sql = global::PetaPoco.Sql.Builder
          .Select("[TB].*, [TBH].*")
          .From("[JobCosting].[TransferBatch] [TB]")
          .LeftJoin("[JobCosting].[TransferBatchHistory] [TBH]")
          .On("[TBH].[TransferBatchID] = [TB].[TransferBatchID]")
          .Where("[TB].[TransferBatchID] = @0", transferBatchId);
        // Captured by the callback so the first row creates the batch object and later rows only
        // append history to it.
        ITransferBatchData transferBatchData = null;

        db.Fetch<TransferBatchPoco, TransferBatchHistoryPoco, TransferBatchPoco>((transferBatchPoco, historyPoco) =>
        {
          if (transferBatchData == null)
          {
            transferBatchData = CreateTransferBatchData(transferBatchPoco);
          }

          // With no history rows the left join still produces the batch row, so the history poco
          // is either null or holds an empty ID; both cases are skipped to avoid adding a blank
          // entry.
          if (historyPoco != null && historyPoco.TransferBatchHistoryId != Guid.Empty)
          {
            transferBatchData.TransferBatchHistory.Add(CreateHistoryData(historyPoco));
          }

          return transferBatchPoco;

        }, sql);

        Logger.Debug(x => x.Message(string.Format("Returning TransferBatch with ID: [{0}]", transferBatchId)));

        return transferBatchData;
      }
    }

    private ITransferBatchData CreateTransferBatchData(TransferBatchPoco transferBatchPoco)
    {
      // The history list is created here because GetTransferBatchById adds to it straight after
      // this call.
      ITransferBatchData data = new TransferBatchData {TransferBatchHistory = new List<ITransferBatchHistoryData>()};
      data.InjectFrom(transferBatchPoco);
      return data;
    }

    private ITransferBatchHistoryData CreateHistoryData(TransferBatchHistoryPoco historyPoco)
    {
      ITransferBatchHistoryData data = new TransferBatchHistoryData();
      data.InjectFrom(historyPoco);
      return data;
    }

    /// <summary>
    /// Maps every item to an ActualCostPoco first and then updates each row by primary key in a
    /// separate statement. An empty sequence does nothing; an exception, including one from a null
    /// sequence, is logged and rethrown.
    /// </summary>
    internal void UpdateActualCosts(IEnumerable<IActualCostData> actualCostsToUpdate)
    {
      Logger.Debug(x => x.Message("Received request to update actual costs in database"));

      try
      {
        using (var db = m_DatabaseProvider.GetDatabase())
        {
          var updatedActualCosts = new List<ActualCostPoco>();
          foreach (var actualCost in actualCostsToUpdate)
          {
            var actualCostPoco = new ActualCostPoco();
            actualCostPoco.InjectFrom(actualCost);
            updatedActualCosts.Add(actualCostPoco);
          }

          Logger.Debug(x => x.Message("About to update actual costs in database"));

          foreach (var actualCost in updatedActualCosts)
          {
            db.Update(actualCost);
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("An unexpected exception occured when updating Actual Costs").Exception(ex));
        throw;
      }
    }

    /// <summary>
    /// Writes only the Filename column. An unknown batch ID updates no rows, and exceptions are not
    /// logged here.
    /// </summary>
    internal void SaveFilename(Guid transferBatchId, string fileName)
    {
      using (var db = m_DatabaseProvider.GetDatabase())
      using (db.Enlist())
      {
        db.Execute("UPDATE [JobCosting].[TransferBatch] SET [Filename] = @0 WHERE [TransferBatchID] = @1", fileName, transferBatchId);
      }
    }

    /// <summary>
    /// Concrete batch model returned by the read methods; ValueInjecter fills it from
    /// TransferBatchPoco by matching property names and types.
    /// </summary>
    internal class TransferBatchData : ITransferBatchData
    {
      public Guid TransferBatchId { get; set; }
      public Guid TransferBatchStatusId { get; set; }
      public Guid AccountingSystemId { get; set; }
      public string BatchReference { get; set; }
      public string TransferFileLocation { get; set; }
      public bool CostsTransferred { get; set; }
      public bool SalesTransferred { get; set; }
      public bool CostsRolledUpByNominalCode { get; set; }
      public bool SalesRolledUpByNominalCode { get; set; }
      public DateTime? DateFrom { get; set; }
      public DateTime DateTo { get; set; }
      public Guid CreatedBy { get; set; }
      public DateTime CreatedOn { get; set; }
      public Guid? ModifiedBy { get; set; }
      public DateTime? ModifiedOn { get; set; }
      public string Filename { get; set; }
      public DateTime? ReProcessedOn { get; set; }
      public Guid? ReProcessedBy { get; set; }
      public DateTime? CompletedOn { get; set; }
      public Guid? CompletedBy { get; set; }
      public DateTime? ReversedOn { get; set; }
      public Guid? ReversedBy { get; set; }
      public bool RollUpCostsByNominalCode { get; set; }
      public bool RollUpSalesByNominalCode { get; set; }
      /// <summary>
      /// Filled by GetTransferBatchById from the joined history rows rather than by property
      /// injection.
      /// </summary>
      public IList<ITransferBatchHistoryData> TransferBatchHistory { get; set; }
    }

    /// <summary>
    /// Concrete history model created by CreateHistoryData from TransferBatchHistoryPoco.
    /// </summary>
    internal class TransferBatchHistoryData : ITransferBatchHistoryData
    {
      public Guid TransferBatchHistoryId { get; set; }
      public Guid TransferBatchId { get; set; }
      public string TransferInformation { get; set; }
      public DateTime BatchTimeStamp { get; set; }
    }
  }
}
