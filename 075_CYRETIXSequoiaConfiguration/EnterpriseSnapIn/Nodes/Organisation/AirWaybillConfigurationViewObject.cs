/*
 * Wraps an enterprise air waybill configuration entity so WinForms controls can bind to it. Each
 * simple property reads and writes straight through to the wrapped entity, and its setter calls
 * OnPropertyChanged, which sets IsDirty and raises PropertyChanged. The image bytes and DefaultSci
 * setters set IsDirty without raising the event. The constructor builds fixed lookup lists of
 * indicator and display-name pairs for combo boxes. InitialiseHeaderImage must be called after
 * construction to turn the stored bytes into the HouseImage bitmap.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System.IO;
using System.Drawing;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    public class AirWaybillConfigurationViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Every pass-through property reads this entity, so it must be non-null before any
        /// property is read or written, or a NullReferenceException follows.
        /// </summary>
        public IEnterpriseAirWaybillConfiguration EnterpriseAirWaybillConfiguration { get; set; }
        /// <summary>
        /// Any setter in this class sets this to true, and nothing here resets it, so a caller can
        /// use it to skip saving an unchanged configuration.
        /// </summary>
        public bool IsDirty { get; set; }

        public string IataCode
        {
            get { return EnterpriseAirWaybillConfiguration.IataCode; }
            set
            {
                EnterpriseAirWaybillConfiguration.IataCode = value;

                // The event is raised after the entity is updated, so a bound control that
                // re-reads the property gets the new value.
                OnPropertyChanged("IataCode");
            }
        }

        public string Cass
        {
            get { return EnterpriseAirWaybillConfiguration.Cass; }
            set
            {
                EnterpriseAirWaybillConfiguration.Cass = value;
                OnPropertyChanged("Cass");
            }
        }

        public string DefaultCurrency
        {
            get { return EnterpriseAirWaybillConfiguration.DefaultCurrency; }
            set
            {
                EnterpriseAirWaybillConfiguration.DefaultCurrency = value;
                OnPropertyChanged("DefaultCurrency");
            }
        }

        public string WeightValuationIndicator
        {
            get { return EnterpriseAirWaybillConfiguration.WeightValuationIndicator; }
            set
            {
                EnterpriseAirWaybillConfiguration.WeightValuationIndicator = value;
                OnPropertyChanged("WeightValuationIndicator");
            }
        }

        public string OtherChargesIndicator
        {
            get { return EnterpriseAirWaybillConfiguration.OtherChargesIndicator; }
            set
            {
                EnterpriseAirWaybillConfiguration.OtherChargesIndicator = value;
                OnPropertyChanged("OtherChargesIndicator");
            }
        }

        public bool NoDefaultValueForCarriage
        {
            get { return EnterpriseAirWaybillConfiguration.NoDefaultValueForCarriage; }
            set
            {
                EnterpriseAirWaybillConfiguration.NoDefaultValueForCarriage = value;
                OnPropertyChanged("NoDefaultValueForCarriage");
            }
        }

        public bool NoDefaultValueForCustoms
        {
            get { return EnterpriseAirWaybillConfiguration.NoDefaultValueForCustoms; }
            set
            {
                EnterpriseAirWaybillConfiguration.NoDefaultValueForCustoms = value;
                OnPropertyChanged("NoDefaultValueForCustoms");
            }
        }

        public bool NoDefaultValueForInsurance
        {
            get { return EnterpriseAirWaybillConfiguration.NoDefaultValueForInsurance; }
            set
            {
                EnterpriseAirWaybillConfiguration.NoDefaultValueForInsurance = value;
                OnPropertyChanged("NoDefaultValueForInsurance");
            }
        }

        public string Signature
        {
            get { return EnterpriseAirWaybillConfiguration.Signature; }
            set
            {
                EnterpriseAirWaybillConfiguration.Signature = value;
                OnPropertyChanged("Signature");
            }
        }

        public int AlsoNotifyDefault
        {
            get { return EnterpriseAirWaybillConfiguration.AlsoNotifyDefault; }
            set
            {
                EnterpriseAirWaybillConfiguration.AlsoNotifyDefault = value;
                OnPropertyChanged("AlsoNotifyDefault");
            }
        }

        public int OtherServiceInfoDefault
        {
            get { return EnterpriseAirWaybillConfiguration.OtherServiceInfoDefault; }
            set
            {
                EnterpriseAirWaybillConfiguration.OtherServiceInfoDefault = value;                
                OnPropertyChanged("OtherServiceInfoDefault");
            }
        }

        public int AccountingInformationDefault
        {
            get { return EnterpriseAirWaybillConfiguration.AccountingInformationDefault; }
            set
            {
                EnterpriseAirWaybillConfiguration.AccountingInformationDefault = value;
                OnPropertyChanged("AccountingInformationDefault");
            }
        }

        public int SpecialServiceRequestDefault
        {
            get { return EnterpriseAirWaybillConfiguration.SpecialServiceRequestDefault; }
            set
            {
                EnterpriseAirWaybillConfiguration.SpecialServiceRequestDefault = value;                
                OnPropertyChanged("SpecialServiceRequestDefault");
            }
        }

        public string TradingConditions
        {
            get { return EnterpriseAirWaybillConfiguration.TradingConditions; }
            set
            {
                EnterpriseAirWaybillConfiguration.TradingConditions = value;                
                OnPropertyChanged("TradingConditions");
            }
        }

        /// <summary>
        /// Held only in memory and never written to the entity. Setting HouseImageData does not
        /// rebuild it; InitialiseHeaderImage or the caller has to keep the two in step.
        /// </summary>
        public Bitmap HouseImage { get; set; }
        public byte[] HouseImageData 
        {
            // The raw image bytes as the entity stores them; null or an empty array both mean no
            // image to InitialiseHeaderImage.
            get { return EnterpriseAirWaybillConfiguration.HouseImage; }
            set 
            { 
                EnterpriseAirWaybillConfiguration.HouseImage = value;
                IsDirty = true;
            }
        }
        /// <summary>
        /// Exposes the entity's enum as an int so it can bind to the Indicator values of
        /// DefaultSciIndicators. The cast back to SciDefaultType accepts any int without a range
        /// check.
        /// </summary>
        public int DefaultSci
        {
            get { return (int)(EnterpriseAirWaybillConfiguration.DefaultSciType); }
            set 
            {
                EnterpriseAirWaybillConfiguration.DefaultSciType = (SciDefaultType)value;
                IsDirty = true;
            }
        }

        /// <summary>
        /// The lookup lists have private setters and are assigned only in the constructor, so every
        /// instance gets its own fixed copies.
        /// </summary>
        public List<PrepaidCollectIndicator> PrePaidCollectionIndicators { get; private set; }
        public IList<LocationIndicator> LocationIndicators { get; private set; }
        public List<DefaultSciIndicator> DefaultSciIndicators { get; private set; }

        public AirWaybillConfigurationViewObject(IEnterpriseAirWaybillConfiguration enterpriseAirWaybillConfiguration)
        {
            EnterpriseAirWaybillConfiguration = enterpriseAirWaybillConfiguration;
            
            // Indicator is the value written to the bound property, and DisplayName is the text
            // shown. For example, choosing "C - Collect" stores "C".
            PrePaidCollectionIndicators = new List<PrepaidCollectIndicator>()
            {
                new PrepaidCollectIndicator()
                {
                    Indicator = "P", DisplayName = "P - Prepaid"
                },
                new PrepaidCollectIndicator()
                {
                    Indicator = "C", DisplayName = "C - Collect"
                }
            };

            // These entries use int indicators 0, 1 and 2, unlike the string indicators of the
            // prepaid/collect list.
            LocationIndicators = new List<LocationIndicator>()
            {
                new LocationIndicator()
                {
                    Indicator = 0, DisplayName = "Accounting"
                },
                new LocationIndicator()
                {
                    Indicator = 1, DisplayName = "Handling"
                },
                new LocationIndicator()
                {
                    Indicator = 2, DisplayName = "Rating Lines"
                }
            };

            DefaultSciIndicators = new List<DefaultSciIndicator>()
            {
                new DefaultSciIndicator()
                {
                    // The values 0 and 1 are what DefaultSci casts to and from SciDefaultType.
                    Indicator = 0, DisplayName = "None"
                },
                new DefaultSciIndicator()
                {
                    Indicator = 1, DisplayName = "CT"
                }
            };
        }

        /// <summary>
        /// Null or empty image data sets HouseImage to null, so a view shows no picture instead of
        /// failing to decode.
        /// </summary>
        internal void InitialiseHeaderImage()
        {
            if(HouseImageData == null || HouseImageData.Length == 0 )
            {
                HouseImage = null;
                return;
            }

            using(var ms = new MemoryStream(HouseImageData))
            {
                // A Bitmap loaded from a stream needs that stream to stay open for its whole life.
                // Copying it into a new Bitmap gives an image that still works after the
                // MemoryStream is disposed at the end of the using block.
                var bitmap = new Bitmap(ms);
                HouseImage = new Bitmap(bitmap); 
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before handlers run, so any handler already sees the object as
            // modified.
            IsDirty = true;
            // The delegate is copied to a local so that a handler unsubscribing between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// A row type for the prepaid/collect lookup. Indicator is the stored value and DisplayName is
    /// the shown text.
    /// </summary>
    public class PrepaidCollectIndicator
    {
        public string Indicator { get; set; }
        public string DisplayName { get; set; }
    }

    public class LocationIndicator
    {
        public int Indicator { get; set; }
        public string DisplayName { get; set; }
    }

    public class DefaultSciIndicator
    {
        public int Indicator { get; set; }
        public string DisplayName { get; set; }
    }
}
