/*
 * Wraps one goods-location entity for the declaration editor. Most edits pass through to the
 * entity, and a single OnPropertyChanged helper both raises PropertyChanged and marks the object
 * dirty. Country code and country id are kept on the wrapper rather than the entity. The default
 * shed's text is cached in DefaultShedDisplayValue, which the constructor and the DefaultShed
 * setter refresh. The two Setup methods rebuild the selectable type and qualifier lists sorted by
 * code. Validate asks the entity for its errors, stores them with IsValid, and announces the
 * IsValid change either directly or through a synchronising object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class CdsGoodsLocationViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        #region private members
        /// <summary>
        /// Set once in the constructor. The constructor dereferences it, so a null entity fails at
        /// construction.
        /// </summary>
        private readonly ICdsGoodsLocation m_WrappedEntity;
        /// <summary>
        /// Held only on the wrapper; setting CountryCode never writes to the entity.
        /// </summary>
        private string m_CountryCode;
        private string m_DefaultShedDisplayValue;
        #endregion

        #region public properties
        #region ISequoiaEntityWrapper Members

        public ISequoiaEntity WrappedEntity { get { return m_WrappedEntity; } }
        /// <summary>
        /// Null until Validate has run, then true when the entity reported no errors.
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// Validate reads this flag to skip re-validation but never sets it, so the caller decides
        /// when cached results stay in use.
        /// </summary>
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Null until the matching Setup method fills it, and replaced on each later call.
        /// </summary>
        public IList<GoodsLocationTypeViewObject> AvailableGoodsLocationTypes { get; set; }
        public IList<GoodsLocationQualifierViewObject> AvailableGoodsLocationQualifiers { get; set; }

        /// <summary>
        /// Set to true by every change raised through OnPropertyChanged and never reset here. The
        /// IsValid notification in Validate bypasses it.
        /// </summary>
        public bool IsDirty { get; set; }

        #endregion

        #region ICdsGoodsLocation interface properties

        //~ Computed Properties
        public Guid? Id => ((IUniqueIdentifier)m_WrappedEntity)?.Id;

        public string Description
        {
            get { return m_WrappedEntity?.Description ?? string.Empty; }
            set
            {
                // Assigning the current value returns early, so it neither raises PropertyChanged
                // nor marks the object dirty. The GoodsLocation, GoodsLocationIdentifier,
                // GoodsLocationType and GoodsLocationQualifier setters follow the same rule.
                if (value == m_WrappedEntity.Description) return;
                m_WrappedEntity.Description = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.Description));
            }
        }

        //~ From ICdsGoodsLocation interface
        public string GoodsLocation
        {
            get { return m_WrappedEntity?.GoodsLocation ?? string.Empty; }
            set
            {
                if (value == m_WrappedEntity.GoodsLocation) return;
                m_WrappedEntity.GoodsLocation = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocation));
            }
        }

        public string GoodsLocationIdentifier
        {
            get { return m_WrappedEntity?.GoodsLocationIdentifier ?? string.Empty; }
            set
            {
                if (value == m_WrappedEntity.GoodsLocationIdentifier) return;
                m_WrappedEntity.GoodsLocationIdentifier = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocationIdentifier));
            }
        }

        /// <summary>
        /// Like GoodsLocationCountry and DefaultShed, this setter does not compare first, so
        /// reassigning the same value still notifies and marks the object dirty.
        /// </summary>
        public string CountryCode
        {
            get { return m_CountryCode; }
            set
            {
                m_CountryCode = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.CountryCode));
            }
        }

        public ICountryLookup GoodsLocationCountry
        {
            get { return m_WrappedEntity.GoodsLocationCountry; }
            set
            {
                m_WrappedEntity.GoodsLocationCountry = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocationCountry));
            }
        }

        /// <summary>
        /// Plain wrapper-side value: it raises no notification, causes no dirty marking and is not
        /// written to the entity.
        /// </summary>
        public Guid CountryId { get; set; }

        public string GoodsLocationType
        {
            get { return m_WrappedEntity?.GoodsLocationType ?? string.Empty; }
            set
            {
                if (value == m_WrappedEntity.GoodsLocationType) return;
                m_WrappedEntity.GoodsLocationType = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocationType));
            }
        }

        public string GoodsLocationQualifier
        {
            get { return m_WrappedEntity?.GoodsLocationQualifier ?? string.Empty; }
            set
            {
                if (value == m_WrappedEntity.GoodsLocationQualifier) return;
                m_WrappedEntity.GoodsLocationQualifier = value;
                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocationQualifier));
            }
        }

        /// <summary>
        /// Setting it raises two notifications in order: DefaultShedDisplayValue first, from the
        /// nested setter, then DefaultShed. Both mark the object dirty.
        /// </summary>
        public IShedLookup DefaultShed
        {
            get { return m_WrappedEntity.DefaultShed; }
            set
            {
                m_WrappedEntity.DefaultShed = value;
                // A shed with Code S1 and IataPortCode P1 gives "S1 P1". A null shed sets the text
                // to null rather than an empty string.
                DefaultShedDisplayValue = value == null ? null : $"{value.Code} {value.IataPortCode}";

                OnPropertyChanged(Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.DefaultShed));
            }
        }

        public string DefaultShedDisplayValue
        {
            get { return m_DefaultShedDisplayValue; }
            set
            {
                m_DefaultShedDisplayValue = value;
                OnPropertyChanged("DefaultShedDisplayValue");
            }
        }

        public bool IsDefault => m_WrappedEntity.IsDefault;
        #endregion

        #region Computed Properties

        /// <summary>
        /// Joins the country IsoCode, type, qualifier and location with no separators, and null
        /// parts add nothing. For example, country GB, type A, qualifier U and location ABC give
        /// GBAUABC. No setter raises a change for this property.
        /// </summary>
        public string GoodsLocationToDisplay
        {
            get
            {
                if (m_WrappedEntity != null)
                {
                    return string.Format("{0}{1}{2}{3}",
                        m_WrappedEntity.GoodsLocationCountry?.IsoCode,
                        m_WrappedEntity.GoodsLocationType,
                        m_WrappedEntity.GoodsLocationQualifier,
                        m_WrappedEntity.GoodsLocation);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Same "code port" text as DefaultShedDisplayValue, but computed on each read and empty
        /// rather than null when there is no shed.
        /// </summary>
        public string Shed
        {
            get
            {
                if (m_WrappedEntity?.DefaultShed != null)
                {
                    return string.Format("{0} {1}", m_WrappedEntity.DefaultShed.Code, m_WrappedEntity.DefaultShed.IataPortCode);
                }
                return string.Empty;
            }
        }

        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Seeds DefaultShedDisplayValue from the entity's current shed. Because this goes through
        /// the setter, even a null shed runs OnPropertyChanged, so IsDirty is already true once
        /// construction finishes.
        /// </summary>
        public CdsGoodsLocationViewObject(ICdsGoodsLocation wrappedEntity)
        {
            m_WrappedEntity = wrappedEntity;
            DefaultShedDisplayValue = m_WrappedEntity.DefaultShed == null ? null : $"{m_WrappedEntity.DefaultShed.Code} {m_WrappedEntity.DefaultShed.IataPortCode}";
        }

        #endregion

        #region public methods

        /// <summary>
        /// Replaces the list on every call with new wrappers sorted by Code ascending. An empty
        /// input yields an empty list, and a null input makes OrderBy throw ArgumentNullException.
        /// </summary>
        public void SetupAvailableGoodsLocationTypes(IList<ICdsGoodsLocationType> cdsGoodsLocationTypes)
        {
            AvailableGoodsLocationTypes = new List<GoodsLocationTypeViewObject>();

            foreach (var type in cdsGoodsLocationTypes.OrderBy(x => x.Code))
            {
                AvailableGoodsLocationTypes.Add(new GoodsLocationTypeViewObject(type));
            }
        }

        /// <summary>
        /// Same rebuild-and-sort as the type list, applied to qualifiers.
        /// </summary>
        public void SetupAvailableGoodsLocationQualifiers(IList<ICdsGoodsLocationQualifier> cdsGoodsLocationQualifiers)
        {
            AvailableGoodsLocationQualifiers = new List<GoodsLocationQualifierViewObject>();

            foreach (var qualifier in cdsGoodsLocationQualifiers.OrderBy(x => x.Code))
            {
                AvailableGoodsLocationQualifiers.Add(new GoodsLocationQualifierViewObject(qualifier));
            }
        }

        /// <summary>
        /// When IsValidated is already true, returns the stored ValidationErrors, which is null if
        /// validation never ran.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList enumerates the entity's results once, so the stored list and the IsValid
                // check see the same errors.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();
                // The IsValid notification is raised on the event directly rather than through
                // OnPropertyChanged, so validating never marks the object dirty.
                if (PropertyChanged != null)
                {
                    // With a synchronising object, the handler call is handed to uiContext through
                    // SafeInvokeAsync. Without one, handlers run on the calling thread.
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            return ValidationErrors;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises the change first and only then sets IsDirty, so handlers still see the previous
        /// IsDirty value.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            IsDirty = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
