/*
 * Wraps a site's job-costing configuration for an editing UI. Header and mid-panel logo bytes pass
 * straight through to the entity. Each footer entity gets its own footer view object, kept in a
 * BindingList that a BindingSource exposes. Footer changes are forwarded through this object's
 * PropertyChanged and mark it dirty. AddFooterCurrency and RemoveFooterCurrency keep the entity's
 * footer collection and the binding list in step. Images are decoded only when the Initialise
 * methods are called.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
  public class SiteJobCostingConfigurationViewObject : INotifyPropertyChanged
  {


    #region Constructors
    public SiteJobCostingConfigurationViewObject(IJobCostingSiteConfiguration wrappedEntity)
    {
      WrappedEntity = wrappedEntity;

      // With a null footer collection the binding list stays empty.
      if (wrappedEntity.SalesInvoiceFooterLogos != null)
      {
        foreach (var footerLogo in wrappedEntity.SalesInvoiceFooterLogos)
        {
          var insertingImageViewObject = new SiteJobCostingConfigurationFooterViewObject(footerLogo);
          SalesInvoiceFooterImagesBindingList.Add(insertingImageViewObject);
          // This subscription is what lets edits made through a footer reach this object's
          // listeners and its dirty flag.
          insertingImageViewObject.PropertyChanged += OnFooterViewObjectPropertyChanged;
        }
      }

      // The BindingSource wraps the same list instance, so footers added later appear through it.
      SalesInvoiceImageBindingSource = new BindingSource { DataSource = SalesInvoiceFooterImagesBindingList };
    }

    #endregion

    #region Public Members

    /// <summary>
    /// The wrapped JobCostingSiteConfiguration object
    /// </summary>
    public IJobCostingSiteConfiguration WrappedEntity { get; private set; }

    /// <summary>
    /// Whether the view model has been modified from the original data
    /// </summary>
    public bool IsDirty { get; set; }

    /// <summary>
    /// Header invoice image
    /// </summary>
    public Bitmap SalesInvoiceHeaderImage { get; set; }

    /// <summary>
    /// Header Image as byte array
    /// </summary>
    public byte[] SalesInvoiceHeaderData
    {
      get { return WrappedEntity.SalesInvoiceHeaderLogo; }
      // The header and mid setters mark the object dirty directly and raise no PropertyChanged.
      set { WrappedEntity.SalesInvoiceHeaderLogo = value; IsDirty = true; }
    }

    /// <summary>
    /// Mid invoice image
    /// </summary>
    public Bitmap SalesInvoiceMidImage { get; set; }
    
    /// <summary>
    /// Mid Image as byte array
    /// </summary>
    public byte[] SalesInvoiceMidData
    {
      get { return WrappedEntity.SalesInvoiceMidPanel; }
      set { WrappedEntity.SalesInvoiceMidPanel = value; IsDirty = true; }
    }

    public BindingSource SalesInvoiceImageBindingSource { get; private set; }

    /// <summary>
    /// The initializer runs before the constructor body, so the list already exists when the loop
    /// adds to it.
    /// </summary>
    public BindingList<SiteJobCostingConfigurationFooterViewObject> SalesInvoiceFooterImagesBindingList { get; private set; } =
      new BindingList<SiteJobCostingConfigurationFooterViewObject>();

    #endregion

    #region Non-Public Members

    internal void InitialiseSalesInvoiceHeaderImage()
    {
      if (SalesInvoiceHeaderData == null || SalesInvoiceHeaderData.Length == 0)
      {
        SalesInvoiceHeaderImage = null;
        return;
      }

      // As with the footer image, the decoded image is copied so that it outlives the disposed
      // stream.
      using (var str = new MemoryStream(SalesInvoiceHeaderData))
      {
        var tempImage = new Bitmap(str);
        SalesInvoiceHeaderImage = new Bitmap(tempImage);
      }
    }

    internal void InitialiseSalesInvoiceMidImage()
    {
      if (SalesInvoiceMidData == null || SalesInvoiceMidData.Length == 0)
      {
        SalesInvoiceMidImage = null;
        return;
      }

      using (var str = new MemoryStream(SalesInvoiceMidData))
      {
        var tempImage = new Bitmap(str);
        SalesInvoiceMidImage = new Bitmap(tempImage);
      }
    }

    #endregion

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    public void RemoveFooterCurrency(SiteJobCostingConfigurationFooterViewObject itemToDelete)
    {
      // The footer is removed from both the entity and the list. Its handler is then detached, so
      // it no longer forwards changes or sets IsDirty here.
      WrappedEntity.SalesInvoiceFooterLogos.Remove(itemToDelete.WrappedEntity);
      SalesInvoiceFooterImagesBindingList.Remove(itemToDelete);
      itemToDelete.PropertyChanged -= OnFooterViewObjectPropertyChanged;

      IsDirty = true;
    }
    
    public void AddFooterCurrency(ISiteConfigurationFooter siteConfigurationFooter)
    {
      WrappedEntity.SalesInvoiceFooterLogos.Add(siteConfigurationFooter);
      var viewObject = new SiteJobCostingConfigurationFooterViewObject(siteConfigurationFooter);
      SalesInvoiceFooterImagesBindingList.Add(viewObject);
      // BindingList.Add appends, so MoveLast makes the new footer the current item.
      SalesInvoiceImageBindingSource.MoveLast();
      viewObject.PropertyChanged += OnFooterViewObjectPropertyChanged;
      IsDirty = true;
    }

    void OnFooterViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      var handler = PropertyChanged;
      // The footer, not this object, is passed as sender, so listeners can tell which footer
      // changed. The property name is passed on unchanged.
      if (handler != null) handler(sender, e);
      IsDirty = true;
    }
    
  }
}
