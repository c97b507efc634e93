/*
 * Holds the collection note's view data as private properties on a partial class that declares
 * ICollectionDeliveryNoteViewObject. Every auto-property except LST010U carries a
 * TrackPropertyChange attribute whose string argument repeats the property's own name exactly.
 * DriverName is the only property with a hand-written body; it stores into the m_DriverName field
 * and then calls OnDriverNameSet.
 */
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{

    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using System;

    /// <summary>
    /// view-mapping object class
    /// </summary>
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region ICollectionDeliveryNoteViewObject Members
        /// <summary>
        /// The attribute string must stay identical to the property name, as it is everywhere here,
        /// so a property rename has to change the string as well.
        /// </summary>
        [TrackPropertyChange("DriverDetail")]
        private IDriverDetail DriverDetail { get; set; }

        [TrackPropertyChange("Consignor")]
        private IAccountLookup Consignor { get; set; }

        [TrackPropertyChange("Consignee")]
        private IAccountLookup Consignee { get; set; }

        /// <summary>
        /// Nullable, so null stands for no identifier assigned, as distinct from Guid.Empty.
        /// </summary>
        [TrackPropertyChange("DriverTransportationId")]
        private Guid? DriverTransportationId { get; set; }


        [TrackPropertyChange("CarrierAssignedTransportationId")]
        private string CarrierAssignedTransportationId { get; set; }

        /// <summary>
        /// Date and time are kept as two separate nullable values (see CollectionTime), and either
        /// one can be null on its own.
        /// </summary>
        [TrackPropertyChange("CollectionDate")]
        private DateTime? CollectionDate { get; set; }

        [TrackPropertyChange("UsagePlace")]
        private string UsagePlace { get; set; }

        [TrackPropertyChange("CollectionAddress")]
        private string CollectionAddress { get; set; }

        [TrackPropertyChange("CollectionAddressCountry")]
        private string CollectionAddressCountry { get; set; }

        [TrackPropertyChange("TVA0")]
        private string TVA0 { get; set; }

        [TrackPropertyChange("VesselName")]
        private string VesselName { get; set; }

        /// <summary>
        /// Gets or sets the name of the driver.
        /// </summary>
        /// <value>
        /// The name of the driver.
        /// </value>
        private string DriverName
        {
            // DriverName has no TrackPropertyChange attribute. Its setter instead reacts to a
            // change through the OnDriverNameSet hook.
            get
            {
                // Returns the backing field as stored, with no conversion or default applied.
                return m_DriverName;
            }
            set
            {
                // The field is written before the hook runs, so OnDriverNameSet already sees the
                // new value through DriverName or m_DriverName.
                m_DriverName = value;
                
                // Runs on every assignment, because the setter never compares the old and new
                // values. Setting the same name twice, or null, calls the hook again.
                OnDriverNameSet();
            }
        }

        [TrackPropertyChange("ADR1U")]
        private string ADR1U { get; set; }

        [TrackPropertyChange("IsInternational")]
        private bool IsInternational { get; set; }

        [TrackPropertyChange("CarrierAssignedTransportationId2")]
        private bool CarrierAssignedTransportationId2 { get; set; }

        [TrackPropertyChange("QPWNC2")]
        private bool QPWNC2 { get; set; }

        [TrackPropertyChange("ADR3")]
        private string ADR3 { get; set; }

        [TrackPropertyChange("ADR4")]
        private string ADR4 { get; set; }

        /// <summary>
        /// Nullable int, so null means no value, which is different from 0.
        /// </summary>
        [TrackPropertyChange("Ort6")]
        private int? Ort6 { get; set; }

        /// <summary>
        /// Nullable double, so null means no weight was entered, as distinct from 0.0.
        /// </summary>
        [TrackPropertyChange("GewNetto")]
        private double? GewNetto { get; set; }

        [TrackPropertyChange("LKZLL")]
        private string LKZLL { get; set; }

        /// <summary>
        /// Holds a lookup object rather than a plain string, and so does DELUnLocation. Either can
        /// be null until a lookup entry is chosen.
        /// </summary>
        [TrackPropertyChange("COLUnLocation")]
        private IUnLocationLookup COLUnLocation { get; set; }

        [TrackPropertyChange("DELUnLocation")]
        private IUnLocationLookup DELUnLocation { get; set; }

        /// <summary>
        /// The only auto-property in the class without a TrackPropertyChange attribute.
        /// </summary>
        private string LST010U
        {
            get;
            set;
        }

        [TrackPropertyChange("GoodsType")]
        private string GoodsType { get; set; }

        [TrackPropertyChange("YBKBEN_U")]
        private string YBKBEN_U { get; set; }

        [TrackPropertyChange("YBKTEL_U")]
        private string YBKTEL_U { get; set; }

        [TrackPropertyChange("YBKORT_U")]
        private string YBKORT_U { get; set; }

        [TrackPropertyChange("KENNZ_U")]
        private string KENNZ_U { get; set; }

        [TrackPropertyChange("ByTruck")]
        private string ByTruck { get; set; }

        [TrackPropertyChange("AdrDescription")]
        private string AdrDescription { get; set; }

        [TrackPropertyChange("F5B1")]
        private string F5B1 { get; set; }

        [TrackPropertyChange("Packaging")]
        private string Packaging { get; set; }

        [TrackPropertyChange("TV09A1")]
        private string TV09A1 { get; set; }

        [TrackPropertyChange("TV09A2")]
        private string TV09A2 { get; set; }

        [TrackPropertyChange("TV09A3")]
        private string TV09A3 { get; set; }

        [TrackPropertyChange("QPWNC")]
        private string QPWNC { get; set; }

        [TrackPropertyChange("CargoInsuranceMode")]
        private string CargoInsuranceMode { get; set; }

        [TrackPropertyChange("CargoInsuranceValue")]
        private string CargoInsuranceValue { get; set; }

        [TrackPropertyChange("CargoInsuranceRemark")]
        private string CargoInsuranceRemark { get; set; }

        [TrackPropertyChange("AdditionalText1")]
        private string AdditionalText1 { get; set; }

        [TrackPropertyChange("AdditionalText2")]
        private string AdditionalText2 { get; set; }

        [TrackPropertyChange("AdditionalText3")]
        private string AdditionalText3 { get; set; }

        [TrackPropertyChange("AdditionalText4")]
        private string AdditionalText4 { get; set; }

        [TrackPropertyChange("AdditionalText5")]
        private string AdditionalText5 { get; set; }

        /// <summary>
        /// Kept apart from CollectionDate, so a caller combining the two must handle either one
        /// being null.
        /// </summary>
        [TrackPropertyChange("CollectionTime")]
        private DateTime? CollectionTime { get; set; }

        #endregion
    }
}
