/*
 * A list row for one movement that exposes flat, bindable values and is identified by its
 * MovementID. Besides plain settable data it has three computed members: the record key, a text
 * form of the numeric movement type, and the instance itself.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
  public class NctsListViewObject : INctsListItem, IRecordIdentifier
  {
    /// <summary>
    /// The record key is the movement's own ID, so changing MovementID also changes the key the row
    /// is identified by.
    /// </summary>
    public Guid PrimaryKey
    {
      get
      {
        return MovementID;
      }
    }

    public Guid MovementID { get; set; }
    public string MovementReference { get; set; }
    public string LocalReference { get; set; }
    public string TransportIdentity {get; set;}
    public string TransportCountryCode { get; set; }
    public string TransportCountryName { get; set; }
    public string TransportModeCode { get; set; }
    public string TransportModeDescription { get; set; }
    public string Consignor { get; set; }
    public string Consignee { get; set; }
    public Guid? StatusID { get; set; }
    public string Status { get; set; }
    public DateTime? StatusDateTime { get; set; }
    public string DispatchCountryCode { get; set; }
    public string DispatchCountryName { get; set; }
    public string DestinationCountryCode { get; set; }
    public string DestinationCountryName { get; set; }
    public int MovementType { get; set; }
    public DateTime? WriteOffDate { get; set; }
    public DateTime? IntoTransitDate { get; set; }
    public decimal? PotentialGuaranteeAmount { get; set; }
    /// <summary>
    /// Maps the numeric MovementType to fixed text. For example, 3 gives "Declaration and Arrival",
    /// while 0 or 4 gives an empty string rather than an error.
    /// </summary>
    public string MovementTypeDescription
    {
      get
      {
        switch (MovementType)
        {
          case 1:
            return "Declaration";
          case 2:
            return "Arrival";
          case 3:
            return "Declaration and Arrival";
          default:
            return string.Empty;
        }
      }
    }
    public bool IsDeleted { get; set; }
    public string CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
    public string ModifiedBy { get; set; }
    public DateTime? ModifiedOn { get; set; }
    /// <summary>
    /// Returns this same instance, so the whole row can be read through a property like any other
    /// value.
    /// </summary>
    public NctsListViewObject Self { get { return this; } }
  }
}
