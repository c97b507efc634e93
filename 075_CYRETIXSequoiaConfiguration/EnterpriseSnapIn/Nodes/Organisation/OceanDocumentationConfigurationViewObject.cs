/*
 * Wraps an ocean documentation configuration entity for editing. Each property except Image and
 * IsDirty reads and writes straight through to the wrapped entity, and every setter that goes
 * through OnPropertyChanged both marks the object dirty and notifies listeners. The constructor
 * stores the entity, then rewrites zero bill-of-lading counts through those same setters, so
 * IsDirty is already true after construction. Image is a separate decoded Bitmap that changes only
 * when InitialiseImage (or a caller) assigns it, so it can lag behind ImageData.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class OceanDocumentationConfigurationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Every forwarding property dereferences this, so it must be non-null before any of them
        /// is read or written.
        /// </summary>
        public IEnterpriseOceanDocumentationConfiguration EnterpriseOceanDocumentationConfiguration { get; set; }
        /// <summary>
        /// Raised by every setter and by ImageData; nothing in this class ever resets it to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public int NumberOfOriginalBillsOfLading
        {
            get { return EnterpriseOceanDocumentationConfiguration.NumberOfOriginalBillsOfLading; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.NumberOfOriginalBillsOfLading = value;
                OnPropertyChanged("NumberOfOriginalBillsOfLading");
            }
        }

        public int NumberOfCopyHouseBillsOfLading
        {
            get { return EnterpriseOceanDocumentationConfiguration.NumberOfCopyHouseBillsOfLading; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.NumberOfCopyHouseBillsOfLading = value;
                OnPropertyChanged("NumberOfCopyHouseBillsOfLading");
            }
        }

        public bool PrintTradingConditions
        {
            get { return EnterpriseOceanDocumentationConfiguration.PrintTradingConditions; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.PrintTradingConditions = value;
                OnPropertyChanged("PrintTradingConditions");
            }
        }

        public bool PrintHouseBillOfLadingWatermark
        {
            get { return EnterpriseOceanDocumentationConfiguration.PrintHouseBillOfLadingWatermark; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.PrintHouseBillOfLadingWatermark = value;
                OnPropertyChanged("PrintHouseBillOfLadingWatermark");
            }
        }

        public string TradingConditions
        {
            get { return EnterpriseOceanDocumentationConfiguration.TradingConditions; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.TradingConditions = value;
                OnPropertyChanged("TradingConditions");
            }
        }

        /// <summary>
        /// Not linked to ImageData. Setting ImageData does not refresh this; InitialiseImage has to
        /// be called again.
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// Raw label image bytes kept on the entity. The setter marks the object dirty but raises
        /// no PropertyChanged, so bound listeners are not told of the change.
        /// </summary>
        public byte[] ImageData
        {
            get { return EnterpriseOceanDocumentationConfiguration.LabelImage; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.LabelImage = value;
                IsDirty = true;
            }
        }

        public bool PrintToThermalPrinter
        {
            get { return EnterpriseOceanDocumentationConfiguration.PrintToThermalPrinter; }
            set
            {
                EnterpriseOceanDocumentationConfiguration.PrintToThermalPrinter = value;
                OnPropertyChanged("PrintToThermalPrinter");
            }
        }

        public OceanDocumentationConfigurationViewObject(IEnterpriseOceanDocumentationConfiguration enterpriseOceanDocumentationConfiguration)
        {
            EnterpriseOceanDocumentationConfiguration = enterpriseOceanDocumentationConfiguration;

            // A stored 0 becomes 1, and a stored 3 stays 3. Because the assignment goes through
            // the setter, the value is written back to the entity and IsDirty becomes true even
            // when nothing really changed.
            NumberOfCopyHouseBillsOfLading = (enterpriseOceanDocumentationConfiguration.NumberOfCopyHouseBillsOfLading == 0) ? 1 : enterpriseOceanDocumentationConfiguration.NumberOfCopyHouseBillsOfLading;
            NumberOfOriginalBillsOfLading = (enterpriseOceanDocumentationConfiguration.NumberOfOriginalBillsOfLading == 0) ? 1 : enterpriseOceanDocumentationConfiguration.NumberOfOriginalBillsOfLading;
        }

        /// <summary>
        /// Initialises the image
        /// </summary>
        internal void InitialiseImage()
        {
            // Clears Image for both null and zero-length data, so a previously decoded image does
            // not linger.
            if ((ImageData == null) || (ImageData.Length == 0))
            {
                Image = null;
                return;
            }
            using (MemoryStream imageStream = new MemoryStream(ImageData))
            {
                // GDI+ needs the source stream to stay open for a bitmap built from it. The copy
                // made next is what remains usable once the using block disposes the stream.
                Bitmap bitmap = new Bitmap(imageStream);
                Image = new Bitmap(bitmap);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The flag is set before the event fires, so handlers already see the object as dirty.
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
