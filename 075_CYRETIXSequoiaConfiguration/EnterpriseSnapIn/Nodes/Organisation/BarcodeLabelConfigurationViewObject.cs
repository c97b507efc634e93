/*
 * Wraps a barcode label configuration entity for WinForms binding. LabelType and
 * PrintToThermalPrinter pass through to the entity and raise PropertyChanged, and any change sets
 * IsDirty. ImageData sets IsDirty without raising the event. The constructor builds the label-type
 * lookup and maps an unset entity value of 0 to the lookup's -1 "Not Set" entry. InitialiseImage
 * decodes the stored bytes into the Image bitmap and must run before a view reads Image.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class BarcodeLabelConfigurationViewObject : INotifyPropertyChanged
    {
        public IBarcodeLabelConfiguration BarcodeLabelConfiguration { get; set; }
        public bool IsDirty { get; set; }

        /// <summary>
        /// Exposes the entity enum as an int so it matches the Indicator values of
        /// BarcodeIndicators. The cast back accepts any int without a check.
        /// </summary>
        public int LabelType
        {
            get 
            {
                return (int)BarcodeLabelConfiguration.DefaultHouseBarcodeLabelType;
            }
            set 
            {
                BarcodeLabelConfiguration.DefaultHouseBarcodeLabelType = (BarcodeLabelType) value;
                OnPropertyChanged("LabelType");
            }
        }

        /// <summary>
        /// Not persisted. The view sets it together with ImageData, and InitialiseImage builds it
        /// from ImageData.
        /// </summary>
        public Bitmap Image {get;set;}

        public byte[] ImageData
        {
            get
            {
                return BarcodeLabelConfiguration.Image;
            }
            set 
            {
                BarcodeLabelConfiguration.Image = value;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Unlike the other view object's lookup lists, this one has a public setter.
        /// </summary>
        public List<BarcodeIndicator> BarcodeIndicators  {get;set;}
        public bool PrintToThermalPrinter
        {
            get
            {
                return BarcodeLabelConfiguration.PrintToThermalPrinter;
            }
            set { BarcodeLabelConfiguration.PrintToThermalPrinter = value;
            OnPropertyChanged("PrintToThermalPrinter");}
        }

        public BarcodeLabelConfigurationViewObject(IBarcodeLabelConfiguration barcodeLabelConfiguration)
        {
            BarcodeLabelConfiguration = barcodeLabelConfiguration;

            // The -1 entry lets the lookup show "Not Set" for an entity that has no label type
            // chosen.
            BarcodeIndicators = new List<BarcodeIndicator>()
            {
                new BarcodeIndicator(){ Indicator = -1, DisplayName = "Not Set"},
                new BarcodeIndicator(){ Indicator = 1, DisplayName = "HAWB (Consignee) label"},
                new BarcodeIndicator(){ Indicator = 2, DisplayName = "HAWB (Barcoded) label"},
                new BarcodeIndicator(){ Indicator = 3, DisplayName = "HAWB/MAWB combined (Barcoded) label"}
            };

            // Example: the entity holds 0, so the getter returns 0 and the setter stores
            // (BarcodeLabelType)(-1). Because this goes through the setter, IsDirty is already
            // true after construction, and the presenter's Save will send the entity even if the
            // user changes nothing.
            if (LabelType == 0 ) LabelType = -1;
        }

        /// <summary>
        /// Null or empty data leaves Image null. Otherwise the bitmap is copied so it stays usable
        /// after the stream is disposed.
        /// </summary>
        internal void InitialiseImage()
        {
            if (ImageData == null || ImageData.Length == 0)
            {
                Image = null;
                return;
            }

            using (var ms = new MemoryStream(ImageData))
            {
                var bitmap = new Bitmap(ms);
                Image = new Bitmap(bitmap);
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before handlers run, so they already see the modified state.
            IsDirty = true;
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// A lookup row. Indicator is the int stored into LabelType and DisplayName is the text shown.
    /// </summary>
    public class BarcodeIndicator
    {
        public int Indicator { get; set; }
        public string DisplayName { get; set; }
    }
}
