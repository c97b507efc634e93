/*
 * A WinForms user control that shows the header, mid and per-currency footer logos from a view
 * object and writes the user's image changes back into it. SetBindings must be called after
 * construction. It sets the initial images, binds the currency combo box to the footer binding
 * source and subscribes the change handlers. Each ImageChanged handler copies the picture into a
 * new Bitmap and stores it along with its BMP bytes. Clearing a picture sets the image to null and
 * the data to an empty array. The footer handlers act on the binding source's Current item, so the
 * combo selection decides which currency entry is edited.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using System.Drawing;
using System.Drawing.Imaging;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    public partial class SiteJobCostingConfigurationView : UserControl, IMmcHostedView
    {
        private SiteJobCostingConfigurationViewObject m_ViewObject;
        private readonly SiteJobCostingConfigurationPresenter m_Presenter;

        public IMmcHostedPresenter Presenter { get { return m_Presenter; } }

        /// <summary>
        /// The presenter passes itself in while constructing this view, so button clicks can call
        /// back into it.
        /// </summary>
        public SiteJobCostingConfigurationView(SiteJobCostingConfigurationPresenter presenter)
        {
            m_Presenter = presenter;
            InitializeComponent();
        }


        /// <summary>
        /// The image handlers are attached only after the initial images are assigned, so those
        /// assignments do not run the handlers and write data back.
        /// </summary>
        public void SetBindings(SiteJobCostingConfigurationViewObject objectToBindTo)
        {
            m_ViewObject = objectToBindTo;
            if(objectToBindTo.SalesInvoiceHeaderImage != null)
                picImageSalesInvoiceHeader.Image = objectToBindTo.SalesInvoiceHeaderImage;
            if (objectToBindTo.SalesInvoiceMidImage != null)
                picImageSalesInvoiceMid.Image = objectToBindTo.SalesInvoiceMidImage;

            // Current is cast only when the footer list is non-empty; the presenter always
            // supplies at least one entry.
            if (objectToBindTo.SalesInvoiceFooterImagesBindingList.Any())
            {
                var entity = (SiteJobCostingConfigurationFooterViewObject)m_ViewObject.SalesInvoiceImageBindingSource.Current;
                picImageSalesInvoiceFooter.Image = entity.SalesInvoiceFooterImage;
            }

            // The combo shows each footer entry by CurrencyDisplayValue, and changing its
            // selection moves the binding source's Current.
            comboBox1.DataSource = objectToBindTo.SalesInvoiceImageBindingSource;
            comboBox1.DisplayMember = "CurrencyDisplayValue";

            picImageSalesInvoiceHeader.ImageChanged += SalesInvoiceHeaderChangeddHandler;
            picImageSalesInvoiceMid.ImageChanged += SalesInvoiceMidChangeddHandler;
            picImageSalesInvoiceFooter.ImageChanged += SalesInvoiceFooterChangeddHandler;
            m_ViewObject.SalesInvoiceImageBindingSource.CurrentChanged += OnCurrentBindingSourceItemChanged;
        }

        /// <summary>
        /// Shows the footer image of the newly selected currency entry.
        /// </summary>
        private void OnCurrentBindingSourceItemChanged(object sender, EventArgs e)
        {
            var entity = (SiteJobCostingConfigurationFooterViewObject)m_ViewObject.SalesInvoiceImageBindingSource.Current;
            picImageSalesInvoiceFooter.Image = entity.SalesInvoiceFooterImage;
        }

        /// <summary>
        /// Writes to whichever footer entry is Current, so the image belongs to the currency
        /// selected in the combo.
        /// </summary>
        private void SalesInvoiceFooterChangeddHandler(object sender, EventArgs e)
        {
            if (picImageSalesInvoiceFooter.Image == null)
            {
                var entity = (SiteJobCostingConfigurationFooterViewObject)m_ViewObject.SalesInvoiceImageBindingSource.Current;
                entity.SalesInvoiceFooterImage = null;
                entity.SalesInvoiceFooterData = new byte[0];
                return;
            }
            // Give client our own image to save. 
            var image = new System.Drawing.Bitmap(picImageSalesInvoiceFooter.Image);
            // The copy is saved as BMP, so the stored bytes are BMP whatever format the user
            // loaded.
            using (var memStream = new MemoryStream())
            {
                var entity = (SiteJobCostingConfigurationFooterViewObject)m_ViewObject.SalesInvoiceImageBindingSource.Current;
                entity.SalesInvoiceFooterImage = new System.Drawing.Bitmap(image);
                entity.SalesInvoiceFooterImage.Save(memStream, ImageFormat.Bmp);
                entity.SalesInvoiceFooterData = memStream.ToArray();
            }

        }

        /// <summary>
        /// Same pattern as the footer handler, but it writes the single header image and data on
        /// the view object.
        /// </summary>
        private void SalesInvoiceHeaderChangeddHandler(object sender, EventArgs e)
        {
            if(picImageSalesInvoiceHeader.Image == null)
            {
                m_ViewObject.SalesInvoiceHeaderImage = null;
                m_ViewObject.SalesInvoiceHeaderData = new byte[0];
                return;
            }
            // Give client our own image to save. 
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(picImageSalesInvoiceHeader.Image);
            using (var memStream = new System.IO.MemoryStream())
            {
                m_ViewObject.SalesInvoiceHeaderImage = new Bitmap(image);
                m_ViewObject.SalesInvoiceHeaderImage.Save(memStream, ImageFormat.Bmp);
                m_ViewObject.SalesInvoiceHeaderData = memStream.ToArray();
            }
        }

        /// <summary>
        /// Same pattern for the single mid-panel image.
        /// </summary>
        private void SalesInvoiceMidChangeddHandler(object sender, EventArgs e)
        {
            if (picImageSalesInvoiceMid.Image == null)
            {
                m_ViewObject.SalesInvoiceMidImage = null;
                m_ViewObject.SalesInvoiceMidData = new byte[0];
                return;
            }
            // Give client our own image to save. 
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(picImageSalesInvoiceMid.Image);
            using (var memStream = new System.IO.MemoryStream())
            {
                m_ViewObject.SalesInvoiceMidImage = new System.Drawing.Bitmap(image);
                m_ViewObject.SalesInvoiceMidImage.Save(memStream, ImageFormat.Bmp);
                m_ViewObject.SalesInvoiceMidData = memStream.ToArray();
            }
        }

        private void OnAddFooterClick(object sender, EventArgs e)
        {
            m_Presenter.AddFooter();
        }

        /// <summary>
        /// After confirmation, the default entry is not removed; its picture is cleared instead,
        /// and the footer handler then empties its data. Any other entry is removed through the
        /// presenter.
        /// </summary>
        private void OnDeleteClick(object sender, EventArgs e)
        {
            var response = MessageBox.Show("Are you sure you want to delete this currency image?", "Delete currency",
                            MessageBoxButtons.YesNo);
            if(response == DialogResult.Yes)
            {
                if(((SiteJobCostingConfigurationFooterViewObject)m_ViewObject.SalesInvoiceImageBindingSource.Current).IsDefault)
                {
                    picImageSalesInvoiceFooter.Image = null;
                    return;
                }
                m_Presenter.DeleteFooter(m_ViewObject.SalesInvoiceImageBindingSource.Current as SiteJobCostingConfigurationFooterViewObject);
            }
        }



    }

}
