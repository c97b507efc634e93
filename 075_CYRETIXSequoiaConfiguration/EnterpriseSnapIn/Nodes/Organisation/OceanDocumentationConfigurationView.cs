/*
 * Lets a user edit ocean document print settings: bill of lading counts, the trading-conditions,
 * watermark and thermal-printer flags, the trading conditions text and a label image. The
 * presenter is passed in at construction. SetBinding is then called with the view object: it binds
 * the counts and flags so each control change is written straight to that object, and it starts
 * tracking edits to the image. The trading conditions text is not bound and moves in and out only
 * through the TradingConditions property.
 */
namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Configuration.PanelHost;

    public partial class OceanDocumentationConfigurationView : UserControl, IMmcHostedView
    {
        private readonly OceanDocumentationConfigurationPresenter m_Presenter;
        private OceanDocumentationConfigurationViewObject m_ViewObject;

        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        /// <summary>
        /// Gets and sets the editor's RTF markup, not its plain text.
        /// </summary>
        public string TradingConditions
        {
            get { return rtfTradingConditions.RtfText; }
            set { rtfTradingConditions.RtfText = value; }
        }

        public OceanDocumentationConfigurationView(OceanDocumentationConfigurationPresenter presenter)
        {
            m_Presenter = presenter;
            InitializeComponent();
        }

        /// <summary>
        /// Each call adds another set of bindings and another image handler to the same controls,
        /// so it is meant to run once per view.
        /// </summary>
        public void SetBinding(OceanDocumentationConfigurationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // One BindingSource feeds all five bindings. OnPropertyChanged pushes each change as
            // soon as the control value changes, not when focus leaves it, and false turns
            // formatting off.
            var viewObjectBindingSource = new BindingSource {DataSource = m_ViewObject};
            numOriginalhouseBills.DataBindings.Add(
                Utilities.GetMemberName<NumericUpDown>(x => x.Value),
                viewObjectBindingSource,
                Utilities.GetMemberName<OceanDocumentationConfigurationViewObject>(x => x.NumberOfOriginalBillsOfLading),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            numCopyHouseBills.DataBindings.Add(
                Utilities.GetMemberName<NumericUpDown>(x => x.Value),
                viewObjectBindingSource,
                Utilities.GetMemberName<OceanDocumentationConfigurationViewObject>(x => x.NumberOfCopyHouseBillsOfLading),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            chkPrintReverse.DataBindings.Add(
                Utilities.GetMemberName<DevExpress.XtraEditors.CheckEdit>(x => x.Checked),
                viewObjectBindingSource,
                Utilities.GetMemberName<OceanDocumentationConfigurationViewObject>(x => x.PrintTradingConditions),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            chkWatermark.DataBindings.Add(
                Utilities.GetMemberName<DevExpress.XtraEditors.CheckEdit>(x => x.Checked),
                viewObjectBindingSource,
                Utilities.GetMemberName<OceanDocumentationConfigurationViewObject>(x => x.PrintHouseBillOfLadingWatermark),
                false,
                DataSourceUpdateMode.OnPropertyChanged);
            chkPrintToThermalPrinter.DataBindings.Add(
                Utilities.GetMemberName<DevExpress.XtraEditors.CheckEdit>(x => x.Checked),
                viewObjectBindingSource,
                Utilities.GetMemberName<OceanDocumentationConfigurationViewObject>(x => x.PrintToThermalPrinter),
                false,
                DataSourceUpdateMode.OnPropertyChanged);

            // The handler is attached only after the stored image is shown, so loading it does not
            // fire the handler and re-encode it into ImageData.
            if (m_ViewObject.ImageData != null)
            {
                picLabelImage.Image = m_ViewObject.Image;
            }

            picLabelImage.ImageChanged += ImageChangedHandler;
        }

        private void ImageChangedHandler(object sender, EventArgs e)
        {
            // A cleared picture stores an empty byte array in ImageData, not null.
            if (picLabelImage.Image == null)
            {
                m_ViewObject.Image = null;
                m_ViewObject.ImageData = new byte[0];
            }
            else
            {
                // The view object gets its own Bitmap copies rather than the control's image, and
                // ImageData holds that copy encoded as BMP.
                var image = new Bitmap(picLabelImage.Image);
                using (var stream = new MemoryStream())
                {
                    m_ViewObject.Image = new Bitmap(image);
                    m_ViewObject.Image.Save(stream, ImageFormat.Bmp);
                    m_ViewObject.ImageData = stream.ToArray();
                }
            }
        }
    }
}
