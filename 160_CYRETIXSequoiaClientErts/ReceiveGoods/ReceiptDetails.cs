/*
 * Holds the values entered for one goods receipt (air waybill master, house and split, pieces
 * received, warehouse location and location reference) and reports every change through
 * INotifyPropertyChanged. Each property setter stores its value and then raises PropertyChanged,
 * naming the property through a lambda rather than a string literal. Clear resets all six values
 * through their setters, so bound listeners are told of each reset. It gets the empty location
 * from the persistence controller passed to the constructor.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.ComponentModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveGoods
{
  public class ReceiptDetails : INotifyPropertyChanged
  {
    /// <summary>
    /// Used only by Clear, to fetch the null ErtsWarehouseLocation entity.
    /// </summary>
    private readonly IPersistenceController m_PersistenceController;
    private string m_AirWaybillMasterFull;
    private string m_AirWaybillHouse;
    private string m_AirWaybillSplit;
    private int m_PiecesReceived;
    private ErtsWarehouseLocation m_Location;
    private string m_WarehouseLocationReference;

    public string AirWaybillMasterFull
    {
      get { return m_AirWaybillMasterFull; }
      set
      {
        m_AirWaybillMasterFull = value;
        // Setters raise the event on every assignment, even when the new value equals the old one.
        RaisePropertyChangedNotification(this.GetMemberName(x => x.AirWaybillMasterFull));
      }
    }

    public string AirWaybillHouse
    {
      get { return m_AirWaybillHouse; }
      set
      {
        m_AirWaybillHouse = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.AirWaybillHouse));
      }
    }

    public string AirWaybillSplit
    {
      get { return m_AirWaybillSplit; }
      set
      {
        m_AirWaybillSplit = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.AirWaybillSplit));
      }
    }

    public int PiecesReceived
    {
      get { return m_PiecesReceived; }
      set
      {
        m_PiecesReceived = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.PiecesReceived));
      }
    }

    public ErtsWarehouseLocation Location
    {
      get { return m_Location; }
      set
      {
        m_Location = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.Location));
      }
    }

    public string WarehouseLocationReference
    {
      get { return m_WarehouseLocationReference; }
      set
      {
        m_WarehouseLocationReference = value;
        RaisePropertyChangedNotification(this.GetMemberName(x => x.WarehouseLocationReference));
      }
    }

    public ReceiptDetails(IPersistenceController persistenceController)
    {
      m_PersistenceController = persistenceController;
    }

    public void Clear()
    {
      AirWaybillMasterFull = string.Empty;
      AirWaybillHouse      = string.Empty;
      AirWaybillSplit      = string.Empty;
      PiecesReceived       = 0;
      // Location is reset to the persistence controller's null entity rather than to null.
      Location             = m_PersistenceController.GetNullEntity<ErtsWarehouseLocation>();
      WarehouseLocationReference = string.Empty;
    }

    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChangedNotification(string propName)
    {
      // With no subscribers the event field is null, and invoking it without this check would
      // throw NullReferenceException.
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propName));
    }

    #endregion
  }
}
