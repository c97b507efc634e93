/*
 * Shows a header image in a picture editor and keeps it in step with a
 * ConsolidationConfigurationViewObject in both directions. SetViewObject attaches the view object
 * and loads its bytes into the picture. Edits in the picture are written back as BMP bytes, and
 * changes to the view object's image reload the picture. Each direction unhooks the other's
 * handler while it writes, so an update does not bounce back.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    public partial class ConsolidationConfigurationView : UserControl, IMmcHostedView
    {
        private readonly ConsolidationConfigurationPresenter m_Presenter;
        private ConsolidationConfigurationViewObject m_ViewObject;

        #region IMmcHostedView Members

        /// <summary>
        /// Returns the presenter passed to the constructor; with the parameterless constructor it
        /// stays null.
        /// </summary>
        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        #endregion

        public ConsolidationConfigurationView(ConsolidationConfigurationPresenter presenter)
        {
            m_Presenter = presenter;

            InitializeComponent();
        }

        public ConsolidationConfigurationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before any picture edit is handled, since the ImageChanged handler is
        /// only attached by UpdateImage and both handlers dereference m_ViewObject.
        /// </summary>
        public void SetViewObject(ConsolidationConfigurationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            UpdateImage();
        }

        private void HeaderImagedChangedHandler(object sender, EventArgs e)
        {
            // Unhooked so the assignment below, which raises PropertyChanged, does not run
            // UpdateImage and reload the picture it just came from.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            
            if (picHeaderContent.Image == null)
            {
                // A cleared picture is stored as an empty array, which UpdateImage treats the same
                // as null.
                m_ViewObject.CargoManifestImage = new byte[0];
            }
            else
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    picHeaderContent.Image.Save(ms, ImageFormat.Bmp);
                    ms.Position = 0;
                    m_ViewObject.CargoManifestImage = ms.ToArray();
                }
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<ConsolidationConfigurationViewObject>(x => x.CargoManifestImage))
            {
                UpdateImage();
            }
        }

        private void UpdateImage()
        {
            // Unhooked so setting Image here does not fire HeaderImagedChangedHandler and write
            // the bytes back, which would mark the view object dirty.
            picHeaderContent.ImageChanged -= HeaderImagedChangedHandler;

            if (m_ViewObject.CargoManifestImage == null || m_ViewObject.CargoManifestImage.Length == 0)
            {
                picHeaderContent.Image = null;
            }
            else
            {
                using (MemoryStream ms = new MemoryStream(m_ViewObject.CargoManifestImage))
                using (System.Drawing.Bitmap loaded = new System.Drawing.Bitmap(ms))
                {
                    // The copy no longer depends on the stream; GDI+ needs a bitmap's source
                    // stream open for its lifetime, and both are disposed when this block ends.
                    picHeaderContent.Image = new System.Drawing.Bitmap(loaded);
                }
            }

            picHeaderContent.ImageChanged += HeaderImagedChangedHandler;
        }
    }
}
