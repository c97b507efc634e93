/*
 * Wraps one site footer entity for data binding, reading and writing its currency code and logo
 * bytes on the entity itself. The Currency and logo-data setters raise PropertyChanged, which also
 * sets IsDirty. The Bitmap is not kept in step with the bytes: InitialiseSalesInvoiceFooterImage
 * must be called to rebuild it from the current data.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
  public class SiteJobCostingConfigurationFooterViewObject : INotifyPropertyChanged
  {
    #region Constructors
    public SiteJobCostingConfigurationFooterViewObject(ISiteConfigurationFooter wrappedEntity)
    {
      WrappedEntity = wrappedEntity;
    }

    #endregion

    #region Public Members

    /// <summary>
    /// The wrapped footer object
    /// </summary>
    public ISiteConfigurationFooter WrappedEntity { get; private set; }

    /// <summary>
    /// Whether the view model has been modified from the original data
    /// </summary>
    public bool IsDirty { get; set; }
    /// <summary>
    /// Footer invoice image
    /// </summary>
    public Bitmap SalesInvoiceFooterImage { get; set; }

    /// <summary>
    /// Footer Image as byte array
    /// </summary>
    public byte[] SalesInvoiceFooterData
    {
      get { return WrappedEntity.FooterLogo; }
      set { WrappedEntity.FooterLogo = value; OnPropertyChanged("SalesInvoiceFooterData"); }
    }

    public string CurrencyDisplayValue
    {
      // A default footer shows a fixed label in place of its currency code. A non-default footer
      // with code "EUR" shows "EUR".
      get { return WrappedEntity.IsDefault ? "Default Footer" : Currency; }
    }

    /// <summary>
    /// Footer currency name
    /// </summary>
    public string Currency
    {
      get { return WrappedEntity.CurrencyCode; }
      set { WrappedEntity.CurrencyCode = value; OnPropertyChanged("Currency"); }
    }

    /// <summary>
    /// Is this the default footer
    /// </summary>
    public bool IsDefault
    {
      get { return WrappedEntity.IsDefault; }
    }
    #endregion

    #region Non-Public Members

    internal void InitialiseSalesInvoiceFooterImage()
    {
      // Null or zero-length data clears any earlier image, and no decode is attempted.
      if (SalesInvoiceFooterData == null || SalesInvoiceFooterData.Length == 0)
      {
        SalesInvoiceFooterImage = null;
        return;
      }

      using (var str = new MemoryStream(SalesInvoiceFooterData))
      {
        var tempImage = new Bitmap(str);
        // The copy does not depend on the stream, which is disposed when the using block ends.
        // GDI+ needs a stream-backed Bitmap's stream to stay open for as long as that Bitmap is
        // used.
        SalesInvoiceFooterImage = new Bitmap(tempImage);
      }
    }
    #endregion

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));

      // IsDirty is set even when nothing is subscribed, and only after the handlers have run.
      IsDirty = true;
    }
    #endregion
  }
}
