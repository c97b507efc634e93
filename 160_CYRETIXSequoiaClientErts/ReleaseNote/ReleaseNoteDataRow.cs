/*
 * Each ReleaseNoteDataRow is one warehouse-location line of a release note, holding received,
 * delivered and available piece counts and a user-editable quantity to release. The two static
 * factories group either an existing release note's inventory releases or an inventory's undeleted
 * receipts by distinct location. For each location they call a helper that sums the pieces and
 * appends one row to a shared list. Every property setter raises PropertyChanged so bound views
 * refresh. The ToRelease setter also validates its value against zero and Available before storing
 * it.
 */
namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;

  using CYRETIX.Common;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Erts.Properties;

  public class ReleaseNoteDataRow : IReleaseNoteDataRow, INotifyPropertyChanged
  {
    private int   m_Available;
    private int   m_Received;
    private int   m_Delivered;
    private int   m_ToRelease;
    /// <summary>
    /// Location reads its name from this object, so a row built with a null location throws
    /// NullReferenceException when Location is read, including when the ToRelease error messages
    /// are formatted.
    /// </summary>
    private ErtsWarehouseLocation m_ErtsWarehouseLocation;

    /// <summary>
    /// Goods on hand (Received - Released) that are still on hand for the corresponding Location.
    /// </summary>
    public int Available
    {
      get { return m_Available; }
      private set
      {
        m_Available = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.Available));
      }
    }

    /// <summary>
    /// The number of goods received for the corresponding location.
    /// </summary>
    public int Received
    {
      get { return m_Received;  }
      private set
      {
        m_Received = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.Received));
      }
    }

    /// <summary>
    /// The number of goods delivered for the corresponding location.
    /// </summary>
    public int Delivered
    {
      get { return m_Delivered; }
      private set
      {
        m_Delivered = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.Delivered));
      }
    }

    /// <summary>
    /// Name of the Location.
    /// </summary>
    public string Location { get { return m_ErtsWarehouseLocation.Location; } }

    /// <summary>
    /// The number of goods to release given by the user.
    /// </summary>
    public int ToRelease
    {
      get { return m_ToRelease; }
      set
      {
        // Validation runs before assignment, so a rejected value throws and leaves the stored
        // value and listeners untouched.
        CheckToReleaseValue(value, m_ToRelease);
        m_ToRelease = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.ToRelease));
      }
    }

    /// <summary>
    /// The ErtsWarehouseLocation associated with this row.
    /// </summary>
    public ErtsWarehouseLocation ErtsWarehouseLocation
    {
      get { return m_ErtsWarehouseLocation; }
      private set
      {
        m_ErtsWarehouseLocation = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.ErtsWarehouseLocation));
      }
    }

    /// <summary>
    /// The private setters raise PropertyChanged here, but no handler can be attached yet.
    /// ToRelease stays 0 until an object initializer sets it.
    /// </summary>
    public ReleaseNoteDataRow(int available, ErtsWarehouseLocation location, int numberReceived, int numberDelivered)
    {
      Available = available;
      ErtsWarehouseLocation = location;
      Received = numberReceived;
      Delivered = numberDelivered;
    }

    /// <summary>
    /// Accepts values from 0 to Available inclusive; for example, with Available 5, the value 5
    /// passes while 6 or -1 throws. An unchanged value returns early without any checks.
    /// </summary>
    private void CheckToReleaseValue(int newValue, int oldValue)
    {
      if (newValue == oldValue)
      {
        return;
      }

      if (newValue < 0)
      {
        throw new InvalidPropertyValueException(string.Format(Resources.ReleaseNoteValidationNoPiecesSelectedForLocation, Location));
      }
      else if (newValue > Available)
      {
        throw new InvalidPropertyValueException(string.Format(Resources.ReleaseNoteValidationMoreGoodsThanAvailable, Location));
      }
    }

    /// <summary>
    /// Builds one row per distinct location among the note's releases, each reflecting what the
    /// note already released there.
    /// </summary>
    public static IList<IReleaseNoteDataRow> GetListOfReleaseNoteForExistingRecord(ErtsReleaseNote releaseNote)
    {   
      IList<IReleaseNoteDataRow> releaseNoteConsolidationDataRows = new List<IReleaseNoteDataRow>();

      foreach (ErtsWarehouseLocation location in ((from inventoryRelease in releaseNote.ErtsInventoryReleases
                                                  select inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation).Distinct()).ToList())
      {
        GetExistingReleaseNoteData(releaseNote, location, releaseNoteConsolidationDataRows);
      }

      return releaseNoteConsolidationDataRows;
    }

    /// <summary>
    /// Builds one row per distinct location among undeleted receipts, skipping locations with
    /// nothing left on hand.
    /// </summary>
    public static IList<IReleaseNoteDataRow> GetListOfReleaseNoteForGoodsOnHand(ErtsInventory ertsInventory)
    {
      IList<IReleaseNoteDataRow> releaseNoteConsolidationDataRows = new List<IReleaseNoteDataRow>();

      foreach (ErtsWarehouseLocation location in ((from inventoryReceipt in ertsInventory.ErtsInventoryReceipts
                                                   where !inventoryReceipt.IsDeleted
                                                   select inventoryReceipt.ErtsWarehouseLocation).Distinct()).ToList())
      {
        DetermineGoodsOnHand(ertsInventory, location, releaseNoteConsolidationDataRows);
      }

      return releaseNoteConsolidationDataRows;
    }

    private static void GetExistingReleaseNoteData(ErtsReleaseNote releaseNote, ErtsWarehouseLocation location, IList<IReleaseNoteDataRow> releaseNoteConsolidationDataRows)
    {
      // The object casts make this a reference comparison, so only the same location instance
      // matches. The query is deferred and enumerated separately by each Sum below.
      var inventoryReleases = from inventoryRelease in releaseNote.ErtsInventoryReleases
                              where (object)inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation == (object)location
                              select inventoryRelease;

      // PiecesReceived is nullable, and .Value throws InvalidOperationException for a receipt
      // without a value.
      int totalQuantity = inventoryReleases.Select(x => x.ErtsInventoryReceipt.PiecesReceived.Value).Sum();
      int delivered = inventoryReleases.Select(x => x.PiecesDelivered).Sum();

      // For an existing note, Available is the full received total rather than received minus
      // delivered. Example: receipts of 10 and 4 with releases delivering 3 and 2 give Received
      // 14, Available 14 and ToRelease 5.
      int available = totalQuantity;
      // When the note has no real delivery, the row shows 0 delivered, yet ToRelease below still
      // gets the summed delivered count.
      int deliveredForRow = releaseNote.ErtsDelivery.IsNullEntity ? 0 : delivered;

      // The initializer runs after the constructor, so Available is already set when the ToRelease
      // setter validates.
      ReleaseNoteDataRow releaseNoteConsolidationDataRow = new ReleaseNoteDataRow(available, location, totalQuantity, deliveredForRow) 
                                                           {
                                                             ToRelease = delivered,
                                                           };
      releaseNoteConsolidationDataRows.Add(releaseNoteConsolidationDataRow);
    }

    private static void DetermineGoodsOnHand(ErtsInventory ertsInventory, ErtsWarehouseLocation location, IList<IReleaseNoteDataRow> releaseNoteConsolidationDataRows)
    {
      var matchingInventoryReceipts = from ertsInventoryReceipt in ertsInventory.ErtsInventoryReceipts
                                      where !ertsInventoryReceipt.IsDeleted && (object)ertsInventoryReceipt.ErtsWarehouseLocation == (object)location
                                      select ertsInventoryReceipt;

      List<ErtsInventoryReceipt> inventoryReceipts = matchingInventoryReceipts.ToList();
      int numberReceived = inventoryReceipts.Select(receipt => receipt.PiecesReceived.Value).Sum();
      // Flattens every release of each matching receipt, from any release note, and sums its
      // delivered pieces. Example: receipts of 10 and 5 with releases of 4 and 6 give 15 received,
      // 10 delivered and 5 available.
      int numberDelivered = inventoryReceipts.SelectMany(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventoryReleases, (_, delivery) => delivery.PiecesDelivered).Sum();
      int available = numberReceived - numberDelivered;

      // A location whose received pieces have all been delivered gets no row.
      if (available == 0)
      {
        return;
      }

      // ToRelease defaults to everything still available.
      ReleaseNoteDataRow releaseNoteConsolidationDataRow = new ReleaseNoteDataRow(available, location, numberReceived, numberDelivered) 
                                                           {
                                                             ToRelease = available,
                                                             Received = numberReceived,
                                                             Delivered = numberDelivered
                                                           };
      releaseNoteConsolidationDataRows.Add(releaseNoteConsolidationDataRow);
    }

    /// <summary>
    /// The event is raised only when a handler is attached. The name passed is the one derived from
    /// the caller's property expression.
    /// </summary>
    private void RaisePropertyChangedNotification(string propName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propName));
      }
    }

    #region IReleaseNoteDataRow

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion
  }
}
