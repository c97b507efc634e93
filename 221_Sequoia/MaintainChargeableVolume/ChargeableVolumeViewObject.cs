/*
 * Wraps a chargeable volume entity for data binding. Property reads and writes pass straight
 * through to the entity, and each top-level write raises PropertyChanged and sets IsDirty. The
 * constructor builds view objects for both lookup lists and for every existing dimension,
 * re-raises each dimension's change events, then preselects a volume code and a conversion.
 * AddDimension and RemoveDimension update the view list and the entity's Dimensions together.
 * TearDown detaches the dimension handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Common;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public class ChargeableVolumeViewObject : INotifyPropertyChanged
    {
        #region Fields

        readonly ISequoiaEntityLookupService m_LookupService;
        IChargeableVolume m_ChargeableVolume;

        #endregion

        #region Properties

        public IChargeableVolume WrappedEntity
        {
            get { return m_ChargeableVolume; }
            set { m_ChargeableVolume = value; }
        }

        /// <summary>
        /// Set to true by every notification this object raises for itself. Nothing here resets it
        /// to false, and dimension edits do not set it.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool NoDimensionsAvailable
        {
            get { return m_ChargeableVolume.NoDimensionsAvailable; }
            set
            {
                // Only this setter skips unchanged values; the weight and volume setters notify
                // and mark dirty even when the value is the same.
                if (value == m_ChargeableVolume.NoDimensionsAvailable) return;
                m_ChargeableVolume.NoDimensionsAvailable = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.NoDimensionsAvailable));
            }
        }

        public decimal TotalGrossWeight
        {
            get { return m_ChargeableVolume.TotalGrossWeight; }
            set
            {
                m_ChargeableVolume.TotalGrossWeight = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalGrossWeight));
            }
        }

        public decimal TotalChargeableWeight
        {
            get { return m_ChargeableVolume.TotalChargeableWeight; }
            set
            {
                m_ChargeableVolume.TotalChargeableWeight = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalChargeableWeight));
            }
        }

        public decimal? TotalVolume
        {
            get {
                return m_ChargeableVolume.TotalVolume; 
            }
            set
            {
                // A cleared field is written as 0, so reading it back gives 0 rather than null.
                m_ChargeableVolume.TotalVolume = value ?? 0;
                OnPropertyChanged(Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.TotalVolume));
            }
        }

        public VolumeCodeViewObject SelectedVolumeCode { get; set; }
        public IList<VolumeCodeViewObject> VolumeCodes { get; set; }

        public VolumeConversionViewObject SelectedVolumeConversion { get; set; }
        public IList<VolumeConversionViewObject> VolumeConversions { get; set; }

        public IList<ChargeableDimensionsViewObject> Dimensions { get; set; } = new List<ChargeableDimensionsViewObject>();
        #endregion

        #region Constructors

        public ChargeableVolumeViewObject(IChargeableVolume chargeableVolume, IList<IVolumeCode> volumeCodes, IList<IVolumeConversion> volumeConversions, ISequoiaEntityLookupService lookupService)
        {
            m_ChargeableVolume = chargeableVolume;
            m_LookupService = lookupService;
            // A null lookup list leaves the matching property null rather than empty.
            VolumeCodes = volumeCodes != null ? volumeCodes.Select(x => new VolumeCodeViewObject(x)).ToList() : null;
            VolumeConversions = volumeConversions != null ? volumeConversions.Select(x => new VolumeConversionViewObject(x)).ToList() : null;

            foreach (var chargeableDimension in chargeableVolume.Dimensions)
            {
                var viewObject = new ChargeableDimensionsViewObject(chargeableDimension, m_LookupService);
                // Each row's changes are re-raised through this object's PropertyChanged, so one
                // subscriber also sees dimension edits.
                viewObject.PropertyChanged += OnDimensionPropertyChanged;

                Dimensions.Add(viewObject);
            }

            // These run after VolumeCodes and VolumeConversions are built, because both search
            // those lists.
            SetVolumeCode();
            SetVolumeConversion();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates both the view list and the entity's Dimensions; IsDirty is not set here.
        /// </summary>
        public void AddDimension(IChargeableDimension chargeableDimension)
        {
            var viewObject = new ChargeableDimensionsViewObject(chargeableDimension, m_LookupService);
            viewObject.PropertyChanged += OnDimensionPropertyChanged;

            Dimensions.Add(viewObject);

            WrappedEntity.Dimensions.Add(chargeableDimension);
        }

        void OnDimensionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The dimension, not this object, is passed as sender.
            PropertyChanged?.Invoke(sender, e);
        }

        public void RemoveDimension(ChargeableDimensionsViewObject objectToRemove)
        {
            // A wrapper that is not in the list is ignored, leaving the entity and the
            // subscriptions untouched.
            if (!Dimensions.Contains(objectToRemove)) return;

            // The handler is detached first so the removed row stops forwarding changes.
            objectToRemove.PropertyChanged -= OnDimensionPropertyChanged;
            WrappedEntity.Dimensions.Remove(objectToRemove.WrappedEntity);

            Dimensions.Remove(objectToRemove);
        }

        void SetVolumeCode()
        {
            VolumeCodeViewObject volumeCode = null;

            if (m_ChargeableVolume.VolumeCode != null)
            {
                // Matching is by Id, so a separate instance with the same Id still matches. A
                // fixed default code is picked only when the entity has no code and an empty Id.
                volumeCode = VolumeCodes.FirstOrDefault(x => x.WrappedEntity.Id.Equals(m_ChargeableVolume.VolumeCode.Id));
            }
            else if (m_ChargeableVolume.Id == Guid.Empty)
            {
                //Set the default if it's a new row
                volumeCode = VolumeCodes.FirstOrDefault(x => x.WrappedEntity.Id.Equals(new Guid("808150DA-0E82-430E-92B0-05BF7CC9D6CC")));
            }

            // With no match, SelectedVolumeCode keeps its value, which is null after construction.
            if (volumeCode == null) return;

            SelectedVolumeCode = volumeCode;
        }

        void SetVolumeConversion()
        {
            VolumeConversionViewObject volumeConversion = null;

            if (m_ChargeableVolume.VolumeConversion != null)
            {
                // Conversions match by Amount, not Id: an entity amount of 5000 selects the first
                // list item whose Amount is 5000. An unsaved entity with no conversion defaults to
                // Amount 6000.
                volumeConversion = VolumeConversions.FirstOrDefault(x => x.WrappedEntity.Amount.Equals(m_ChargeableVolume.VolumeConversion.Amount));
            }
            else if (m_ChargeableVolume.Id == Guid.Empty)
            {
                //Set the default if it's a new row
                volumeConversion = VolumeConversions.FirstOrDefault(x => x.WrappedEntity.Amount.Equals(6000));
            }

            if (volumeConversion == null) return;

            SelectedVolumeConversion = volumeConversion;
        }

        void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Set after the event is raised, so handlers still see the previous IsDirty value.
            IsDirty = true;
        }

        #endregion

        #region Event Handlers

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Only the dimension handlers are removed; subscribers to this object's PropertyChanged
        /// remain attached.
        /// </summary>
        public void TearDown()
        {
            foreach (var dimension in Dimensions)
            {
                dimension.PropertyChanged -= OnDimensionPropertyChanged;
            }
        }

    }
}
