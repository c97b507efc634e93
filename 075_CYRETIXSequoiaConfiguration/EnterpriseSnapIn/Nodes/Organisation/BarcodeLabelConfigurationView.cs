/*
 * A UserControl that edits a BarcodeLabelConfigurationViewObject. SetBinding fills the label-type
 * lookup from the view object's BarcodeIndicators, then two-way binds the label type and the
 * thermal-printer checkbox. It shows any stored image and then subscribes to image changes. Each
 * image change is re-encoded as BMP bytes into the view object, which marks it dirty for the
 * presenter's Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Configuration.PanelHost;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public partial class BarcodeLabelConfigurationView : UserControl , IMmcHostedView
    {
        private readonly BarcodeLabelConfigurationPresenter m_Presenter;
        private BarcodeLabelConfigurationViewObject m_ViewObject;
        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        public BarcodeLabelConfigurationView(BarcodeLabelConfigurationPresenter presenter)
        {
            m_Presenter = presenter;
            InitializeComponent();
        }

        public void SetBinding(BarcodeLabelConfigurationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            lueTypeOfLabels.Properties.DataSource = m_ViewObject.BarcodeIndicators;
            lueTypeOfLabels.Properties.DisplayMember = "DisplayName";
            // With Indicator as the value member, the lookup's EditValue is the int that the
            // LabelType binding reads and writes.
            lueTypeOfLabels.Properties.ValueMember = "Indicator";            

            lueTypeOfLabels.Properties.ForceInitialize();
            // PopulateColumns makes a column for each property of BarcodeIndicator, and the first
            // generated column is then hidden from the dropdown.
            lueTypeOfLabels.Properties.PopulateColumns();
            lueTypeOfLabels.Properties.Columns[0].Visible = false;

            var bindingSource = new BindingSource
            {
                DataSource = viewObject
            };

            // OnPropertyChanged writes each edit to the view object as soon as the editor value
            // changes, which sets IsDirty straight away.
            lueTypeOfLabels.DataBindings.Add("EditValue",bindingSource, "LabelType", false, DataSourceUpdateMode.OnPropertyChanged);
            chkPrintToThermalPrinter.DataBindings.Add("EditValue", bindingSource, "PrintToThermalPrinter", false, DataSourceUpdateMode.OnPropertyChanged);
            
            // Tests the raw bytes, while showing the Image that InitialiseImage decoded
            // beforehand.
            if (m_ViewObject.ImageData != null)
            {
                picLabelImage.Image = m_ViewObject.Image;
            }
          
            // Subscribing only after the stored image is shown keeps that initial load from
            // running the handler and re-encoding the image.
            picLabelImage.ImageChanged += ImageChangedHandler;            
        }

        private void ImageChangedHandler(object sender, EventArgs e)
        {
            if (picLabelImage.Image == null)
            {
                m_ViewObject.Image = null;
                // A cleared picture is stored as an empty array, not null. InitialiseImage treats
                // both the same way.
                m_ViewObject.ImageData = new byte[0];
                return;
            }

            var bitmap = new Bitmap(picLabelImage.Image);
            
            using (var ms = new MemoryStream())
            {
                m_ViewObject.Image = new Bitmap(bitmap);
                // The image is always re-encoded as BMP, whatever format was pasted or loaded.
                // Setting ImageData then sets IsDirty.
                m_ViewObject.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                m_ViewObject.ImageData = ms.ToArray();
            }
        }
    }
}
