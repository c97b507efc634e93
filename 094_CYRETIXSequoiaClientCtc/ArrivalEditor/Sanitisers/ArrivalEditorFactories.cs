// Written for the build: the arrival editor's sanitisers, view object populators and authorisation list rows that CtcModule
// registers (no file of the first commit holds them), in the form of their declaration editor counterparts
// (CtcDeclarationSanitiserFactory, DeclarationEmptyStringToNullSanitiser, ViewObjectPopulatorFactory,
// GoodsLocationTypeViewObjectPopulator, GoodsLocationQualifierViewObjectPopulator, CtcAuthorisationViewObject).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.StringHandling;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers
{
    /// <summary>
    /// Supplies the arrival editor with its sanitisers, view object populators and authorisation
    /// list rows. Both factories return whatever the Unity container resolves for their interface,
    /// so what runs depends only on what is registered. Populators are registered into a child
    /// container through RegisterPopulator. The empty-string sanitiser hands the arrival entity and
    /// its runtime type's public properties to a shared converter. The two goods location
    /// populators copy the entity's current value into the selection and append lookup entries
    /// whose ValidFrom lies before now. The authorisation row forwards its values to the wrapped
    /// entity and raises change notifications for Type and ReferenceNumber.
    /// </summary>
    public class CtcArrivalSanitiserFactory : ICtcArrivalSanitiserFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public CtcArrivalSanitiserFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Unity's ResolveAll returns only named registrations, so a sanitiser registered without a
        /// name is not in the list; a new list is built on each call.
        /// </summary>
        public IList<ICtcArrivalSanitiser> GetArrivalSanitisers()
        {
            return m_UnityContainer.ResolveAll<ICtcArrivalSanitiser>().ToList();
        }
    }

    public class ArrivalEmptyStringToNullSanitiser : ICtcArrivalSanitiser
    {
        public int Priority => 500;
        public bool ExecuteSanitiserWhenValidating => false;
        public void Sanitise(CtcArrivalViewObject viewObjectToSanitise)
        {
            // Only the wrapped entity is converted, not the view object. The properties passed are
            // those of the entity's runtime type rather than those of ICtcArrival.
            var arrivalToSanitise = viewObjectToSanitise.WrappedEntity;
            SequoiaEntityEmptyStringToNullConverter.ConvertEmptyStringsToNull(arrivalToSanitise.GetType().GetProperties(), arrivalToSanitise);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators
{
    internal class ArrivalViewObjectPopulatorFactory : IArrivalViewObjectPopulatorFactory
    {
        private readonly IUnityContainer m_ChildContainer;

        public ArrivalViewObjectPopulatorFactory(IUnityContainer unityContainer)
        {
            // Registrations made through RegisterPopulator go into this child container only, so
            // they don't reach the parent; a populator's own dependencies, such as the lookup
            // service, still resolve from the parent.
            m_ChildContainer = unityContainer.CreateChildContainer();
        }

        public void RegisterPopulator<TPopulator>(string name) where TPopulator : IArrivalViewObjectPopulator
        {
            // The name is what makes ResolveAll return the populator; registering a second type
            // under the same name replaces the first mapping.
            m_ChildContainer.RegisterType<IArrivalViewObjectPopulator, TPopulator>(name);
        }

        public IList<IArrivalViewObjectPopulator> GetViewObjectPopulators()
        {
            return m_ChildContainer.ResolveAll<IArrivalViewObjectPopulator>().ToList();
        }
    }

    /// <summary>Fills the goods location types the arrival's goods location can take, and selects the arrival's own.</summary>
    public class ArrivalGoodsLocationTypeViewObjectPopulator : IArrivalViewObjectPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public ArrivalGoodsLocationTypeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcArrivalViewObject viewObject)
        {
            try
            {
                // A null or empty location type leaves SelectedLocationType as it was.
                if (!string.IsNullOrEmpty(viewObject.GoodsLocation.WrappedEntity.LocationType))
                {
                    viewObject.GoodsLocation.SelectedLocationType = viewObject.GoodsLocation.WrappedEntity.LocationType;
                }

                // The filter compares ValidFrom with the moment this runs, so entries that become
                // valid later are left out. Cast throws if a result is not of the lookup type, and
                // that lands in the catch below.
                foreach (var result in m_SequoiaEntityLookupService.Lookup(typeof(ICtcTypeOfLocationLookup),
                                                                           new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now))).Cast<ICtcTypeOfLocationLookup>())
                {
                    // Entries are appended without clearing, so items already in the list stay and
                    // running the populator twice lists each type twice.
                    viewObject.GoodsLocation.AvailalbeGoodsLocationTypes.Add(new GoodsLocationTypeViewObject(result.Code, result.Description));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch GoodsLocationTypes").Exception(exception));
                // After logging, the exception is rethrown unchanged, so the caller still sees the
                // failure.
                throw;
            }
        }
    }

    /// <summary>Fills the identification qualifiers the arrival's goods location can take, and selects the arrival's own.</summary>
    public class ArrivalGoodsLocationQualifierViewObjectPopulator : IArrivalViewObjectPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public ArrivalGoodsLocationQualifierViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcArrivalViewObject viewObject)
        {
            try
            {
                // The qualifier is copied only when the entity's LocationType is non-empty;
                // otherwise SelectedLocationQualifer is left as it was.
                if (!string.IsNullOrEmpty(viewObject.GoodsLocation.WrappedEntity.LocationType))
                {
                    viewObject.GoodsLocation.SelectedLocationQualifer = viewObject.GoodsLocation.WrappedEntity.IdentificationQualifier;
                }

                foreach (var result in m_SequoiaEntityLookupService.Lookup(typeof(ICtcQualifierOfTheIdentificationLookup),
                                                                           new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now))).Cast<ICtcQualifierOfTheIdentificationLookup>())
                {
                    // As with the types, entries are appended to whatever the list already holds.
                    viewObject.GoodsLocation.AvailalbeGoodsLocationQualiferies.Add(new GoodsLocationQualifierViewObject(result.Code, result.Description));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch GoodsLocationQualifiers").Exception(exception));
                throw;
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects
{
    /// <summary>A row of the arrival's authorisations list.</summary>
    public class CtcArrivalAuthorisationViewObject : IEntityListViewObject<ICtcArrivalAuthorisation>, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by WrapEntity; every property below reads the entity, so WrapEntity must be
        /// called before any of them is used.
        /// </summary>
        public ICtcArrivalAuthorisation WrappedEntity { get; private set; }

        /// <summary>
        /// True when both values are null or empty: Type "" with ReferenceNumber null is empty,
        /// while Type "X" with either is not.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber);

        public string Type
        {
            get => WrappedEntity.Type;
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        public string ReferenceNumber
        {
            get => WrappedEntity.ReferenceNumber;
            set
            {
                WrappedEntity.ReferenceNumber = value;
                OnPropertyChanged(nameof(ReferenceNumber));
            }
        }

        public int Order
        {
            // A null SequenceNumber reads as 0; setting Order raises no change notification.
            get => WrappedEntity.SequenceNumber ?? 0;
            set => WrappedEntity.SequenceNumber = value;
        }

        /// <summary>
        /// Replaces the wrapped entity without raising PropertyChanged.
        /// </summary>
        public void WrapEntity(ICtcArrivalAuthorisation domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
