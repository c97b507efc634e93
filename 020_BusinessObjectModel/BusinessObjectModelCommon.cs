/*
 * Splits an air waybill inventory record into child split records. SplitRecord checks CanSplit and
 * asks CheckNextSplitReference for a number. It then builds each child through CreateSplit, which
 * copies the parent under a split category, numbers it and gives it the parent's unassigned pieces
 * and weight. CreateSplit also moves both records to their split states. The parent's
 * LastSplitReference is the shared counter: it is advanced while it stays at or below 99, and
 * beyond that the lowest gap among the live children's references is reused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  internal static class BusinessObjectModelCommon
  {
    /// <summary>
    /// Returns the last split number assigned and puts the new children in newRecords. When
    /// CanSplit fails, the list stays empty and the stored LastSplitReference (or 0) comes back
    /// unchanged. A second child is made only when the parent has exactly one child after the first
    /// CreateSplit call, and the returned number is then that second child's.
    /// </summary>
    internal static int SplitRecord(ErtsInventory recordToBeSplit, out List<ErtsInventory> newRecords)
    {
      int splitNumber = recordToBeSplit.LastSplitReference ?? 0;
      newRecords = new List<ErtsInventory>();

      if (!recordToBeSplit.CanSplit())
      {
        return splitNumber;
      }

      splitNumber = CheckNextSplitReference(recordToBeSplit);
      newRecords.Add(CreateSplit(recordToBeSplit, splitNumber));

      if (recordToBeSplit.ChildErtsInventories.Count == 1)
      {
        splitNumber = CheckNextSplitReference(recordToBeSplit);
        newRecords.Add(CreateSplit(recordToBeSplit, splitNumber));
      }

      return splitNumber;
    }

    //Creates the new child split record.  Sets the split number, specific status, and defaults weight and pieces
    private static ErtsInventory CreateSplit(ErtsInventory recordToBeSplit, int splitNumber)
    {
      var splitRecord = ErtsInventory.Create(recordToBeSplit, DetermineConsignmentCategoryToUseForSplit(recordToBeSplit));
      // Formats with at least two digits, so 7 becomes "07" and a three-digit number keeps all its
      // digits.
      splitRecord["AirWaybillSplitReference"] = splitNumber.ToString("D2");
      splitRecord.ParentErtsInventory = recordToBeSplit;

      DefaultWeightAndNpx(splitRecord, recordToBeSplit);

      SetSplitRecordState(splitRecord, recordToBeSplit);

      //need to clear comments if they exist so split consignments won't appear on release note
      splitRecord.ReleaseNoteComments = string.Empty;

      // The parent's status depends on whether its data was already transmitted: AwaitingSplit if
      // so, otherwise AwaitingCreationAndSplit.
      recordToBeSplit.ErtsInventoryStatus = recordToBeSplit.DataTransmitted ? ErtsInventoryStatusDataRow.AwaitingSplit(recordToBeSplit.PersistenceManager) 
        : ErtsInventoryStatusDataRow.AwaitingCreationAndSplit(recordToBeSplit.PersistenceManager);

      return splitRecord;
    }

    /// <summary>
    /// Under the cap the next number is LastSplitReference + 1 and is written back, e.g. 5 gives 6
    /// and LastSplitReference becomes 6. Once that would exceed 99, the counter is left as it is
    /// and the children not AwaitingDeletion are examined instead.
    /// </summary>
    private static int CheckNextSplitReference(ErtsInventory recordToBeSplit)
    {
      int splitNumber = (recordToBeSplit.LastSplitReference ?? 0) + 1;
      if (splitNumber > 99)
      {
        //Check if number of splits excluding soft deleted splits is 99.  If so exception.
        var numberOfSplitsExcludingDeleted = recordToBeSplit.ChildErtsInventories
                          .Where(x => x.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingDeletion(recordToBeSplit.PersistenceManager))
                          .Count();

        // Exactly 99 live children means no number can be reused, so the split stops with an
        // exception.
        if (numberOfSplitsExcludingDeleted == 99)
        {
          throw new InvalidOperationException(ClientResources.MaximumNumberOfSplitsreached);
        }

        //Else there are soft deleted split records.  
        //Need to find the first available split number, even if it is greater than the max split number.  
        //When that record is converted back to create lowe split numbers start at 1.
        return FindMissingSplitNumber(recordToBeSplit.ChildErtsInventories
             .DefaultIfEmpty()
             .Where(x => x.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingDeletion(recordToBeSplit.PersistenceManager))
             .Select(x => int.Parse(x.AirWaybillSplitReference))
             .OrderBy(x => x)
             .ToList());
      }
      else
      {
        recordToBeSplit.LastSplitReference = splitNumber;
        return splitNumber;
      }
    }

    /// <summary>
    /// Expects an ascending list and returns the first 1-based position whose value differs from
    /// it: [1, 2, 4] gives 3, [2, 3] gives 1, and a gapless [1, 2, 3] gives 4.
    /// </summary>
    private static int FindMissingSplitNumber(IList<int> existingSplitReferences)
    {
      int splitNumber = 1;
      foreach (int existingSplitRef in existingSplitReferences)
      {
        if (existingSplitRef != splitNumber)
        {
          return splitNumber;
        }
        splitNumber++;
      }
      return splitNumber;
    }

    private static void SetSplitRecordState(ErtsInventory splitRecord, ErtsInventory recordToBeSplit)
    {
      splitRecord.ConsignmentState = ConsignmentStateDataRow.Created(splitRecord.PersistenceManager);
      recordToBeSplit.ConsignmentState = ConsignmentStateDataRow.ConsignmentSplit(recordToBeSplit.PersistenceManager);
    }

    /// <summary>
    /// A basic consignment becomes a split basic consignment, and every other category maps to
    /// split house.
    /// </summary>
    private static ConsignmentCategory DetermineConsignmentCategoryToUseForSplit(ErtsInventory recordToBeSplit)
    {
      return (recordToBeSplit.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(recordToBeSplit.PersistenceManager))
        ? ConsignmentCategoryDataRow.SplitBasicConsignment(recordToBeSplit.PersistenceManager)
        : ConsignmentCategoryDataRow.SplitHouseConsignment(recordToBeSplit.PersistenceManager);
    }

    /// <summary>
    /// Sums PiecesExpected and GrossWeight over all the parent's current children, counting null as
    /// 0, so the new split gets only what remains.
    /// </summary>
    private static void DefaultWeightAndNpx(ErtsInventory splitRecord, ErtsInventory recordToBeSplit)
    {
      int npxAssigned = 0;
      decimal gwtAssigned = 0;
      //get total distributed pieces
      foreach (ErtsInventory splitErtsInventory in recordToBeSplit.ChildErtsInventories)
      {
        npxAssigned = TotalNpxAssigned(npxAssigned, splitErtsInventory);
        gwtAssigned = TotalGrossWeightAssigned(gwtAssigned, splitErtsInventory);
      }

      SetPiecesAndWeightOnNewSplit(splitRecord, recordToBeSplit, npxAssigned, gwtAssigned);
    }

    private static void SetPiecesAndWeightOnNewSplit(ErtsInventory splitRecord, ErtsInventory recordToBeSplit, int npxAssigned, decimal gwtAssigned)
    {
      SetPiecesOnNewSplitRecord(splitRecord, recordToBeSplit, npxAssigned);
      SetGrossWeightOnNewSplitRecord(splitRecord, recordToBeSplit, gwtAssigned);
    }

    /// <summary>
    /// Sets the remainder only when it is positive, e.g. parent 120.5 with 100 assigned gives 20.5.
    /// A null parent weight makes the comparison false, so the split keeps the value it got from
    /// Create.
    /// </summary>
    private static void SetGrossWeightOnNewSplitRecord(ErtsInventory splitRecord, ErtsInventory recordToBeSplit,
      decimal gwtAssigned)
    {
      decimal? gwt = recordToBeSplit.GrossWeight - gwtAssigned;
      if (gwt > 0)
      {
        splitRecord.GrossWeight = recordToBeSplit.GrossWeight - gwtAssigned;
      }
    }

    /// <summary>
    /// The same rule applies to pieces: a parent of 10 with 3 and 4 assigned gives 3, and with 10
    /// or more assigned the split's pieces are left untouched.
    /// </summary>
    private static void SetPiecesOnNewSplitRecord(ErtsInventory splitRecord, ErtsInventory recordToBeSplit, int npxAssigned)
    {
      var npx = recordToBeSplit.PiecesExpected - npxAssigned;
      if (npx > 0)
      {
        splitRecord.PiecesExpected = recordToBeSplit.PiecesExpected - npxAssigned;
      }
    }

    private static decimal TotalGrossWeightAssigned(decimal gwtAssigned, ErtsInventory splitErtsInventory)
    {
      gwtAssigned += splitErtsInventory.GrossWeight ?? 0;
      return gwtAssigned;
    }

    private static int TotalNpxAssigned(int npxAssigned, ErtsInventory splitErtsInventory)
    {
      npxAssigned += splitErtsInventory.PiecesExpected ?? 0;
      return npxAssigned;
    }
  }
}
