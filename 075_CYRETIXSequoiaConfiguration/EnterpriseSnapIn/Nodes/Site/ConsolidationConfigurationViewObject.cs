/*
 * Holds an editable copy of a consolidation configuration's manifest image for the view, raising
 * PropertyChanged on each change and tracking whether it was edited since wrapping. Wrap must be
 * called before GetConfigurationObject, which copies the image back onto the wrapped
 * configuration.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    public class ConsolidationConfigurationViewObject : INotifyPropertyChanged
    {
        private bool m_IsDirty;
        private byte[] m_CargoManifestImage;

        private IConsolidationConfiguration m_Configuration;

        public byte[] CargoManifestImage
        {
            get { return m_CargoManifestImage; }
            set
            {
                m_CargoManifestImage = value;
                RaisePropertyChanged("CargoManifestImage");
                // Every assignment marks the object dirty, even one with identical bytes or one
                // made by Wrap.
                IsDirty = true;
            }
        }

        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                m_IsDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        public IConsolidationConfiguration GetConfigurationObject()
        {
            // Copies the current bytes onto the same object passed to Wrap, so the caller gets
            // that instance back.
            m_Configuration.ManifestImage = CargoManifestImage;

            return m_Configuration;
        }

        public void Wrap(IConsolidationConfiguration configuration)
        {
            m_Configuration = configuration;

            CargoManifestImage = configuration.ManifestImage;
            // The assignment above sets IsDirty to true, so it is cleared after it; in the other
            // order a freshly wrapped object would stay dirty.
            IsDirty = false;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
