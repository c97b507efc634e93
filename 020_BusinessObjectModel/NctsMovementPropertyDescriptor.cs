/*
 * Describes the NctsMovement entity for code that needs property descriptors instead of direct
 * member access. Most getters pass a fixed string to Get and return an AdaptedPropertyDescriptor.
 * Getters for related single entities use Get<T> and return typed descriptors (Account, Country,
 * NctsFallBack, TransportMode, NctsStatus, NctsUnloadingRemarksHeader), so callers can chain into
 * those entities' members. Self is the one member whose name comes from a lambda rather than a
 * string literal. The root descriptor is the static Instance, built from the NctsMovement type
 * through the protected constructor.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsMovementPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            #region "Pseudo properties"
            /// <summary>
            /// Utilities.GetMemberName is handed the x =&gt; x.Self expression, so the compiler
            /// checks that NctsMovement has a Self member, whereas a misspelt literal in the
            /// getters below is not caught by the compiler.
            /// </summary>
            public AdaptedPropertyDescriptor Self { get { return Get(Utilities.GetMemberName<NctsMovement>(x => x.Self)); } }
            #endregion

            /// <summary>
            /// Used for a movement descriptor tied to a parent descriptor at pPropertyPath; the
            /// protected overload below takes a component type and serves the root Instance.
            /// </summary>
            public NctsMovementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsMovementPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsMovementID { get { return this.Get("NctsMovementID"); } }
            /// <summary>
            /// Key getters here have navigation counterparts below, for example DispatchCountryID
            /// with DispatchCountry and ConsignorID with Consignor. The key describes the stored
            /// value, and the navigation gives a typed descriptor for the related entity.
            /// </summary>
            public AdaptedPropertyDescriptor DispatchCountryID { get { return this.Get("DispatchCountryID"); } }
            public AdaptedPropertyDescriptor DestinationCountryID { get { return this.Get("DestinationCountryID"); } }
            public AdaptedPropertyDescriptor ConsignorID { get { return this.Get("ConsignorID"); } }
            public AdaptedPropertyDescriptor ConsigneeID { get { return this.Get("ConsigneeID"); } }
            public AdaptedPropertyDescriptor TransportModeID { get { return this.Get("TransportModeID"); } }
            public AdaptedPropertyDescriptor TransportCountryID { get { return this.Get("TransportCountryID"); } }
            public AdaptedPropertyDescriptor NctsStatusID { get { return this.Get("NctsStatusID"); } }
            /// <summary>
            /// The related fallback entity is reached through NctsFallBack below, whose spelling
            /// differs from this key's.
            /// </summary>
            public AdaptedPropertyDescriptor FallbackID { get { return this.Get("FallbackID"); } }
            public AdaptedPropertyDescriptor LocalReference { get { return this.Get("LocalReference"); } }
            public AdaptedPropertyDescriptor MovementReference { get { return this.Get("MovementReference"); } }
            public AdaptedPropertyDescriptor TransportIdentity { get { return this.Get("TransportIdentity"); } }
            public AdaptedPropertyDescriptor StatusDateTime { get { return this.Get("StatusDateTime"); } }
            public AdaptedPropertyDescriptor FallbackDateTime { get { return this.Get("FallbackDateTime"); } }
            public AdaptedPropertyDescriptor WriteOffDate { get { return this.Get("WriteOffDate"); } }
            public AdaptedPropertyDescriptor IntoTransitDate { get { return this.Get("IntoTransitDate"); } }
            public AdaptedPropertyDescriptor GoodsReleaseDate { get { return this.Get("GoodsReleaseDate"); } }
            public AdaptedPropertyDescriptor IsDeleted { get { return this.Get("IsDeleted"); } }
            public AdaptedPropertyDescriptor MovementType { get { return this.Get("MovementType"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return this.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor MovementTypeExplanation { get { return this.Get("MovementTypeExplanation"); } }
            public AdaptedPropertyDescriptor IsFallback { get { return this.Get("IsFallback"); } }
            public AdaptedPropertyDescriptor Rowversion { get { return this.Get("Rowversion"); } }
            public AdaptedPropertyDescriptor NctsMovementStatusDescription { get { return this.Get("NctsMovementStatusDescription"); } }
            /// <summary>
            /// Consignor and Consignee both return AccountPropertyDescriptor, and
            /// DestinationCountry, DispatchCountry and TransportCountry all return
            /// CountryPropertyDescriptor, so only the member name string tells them apart.
            /// </summary>
            public AccountPropertyDescriptor Consignor { get { return this.Get<AccountPropertyDescriptor>("Consignor"); } }
            public AccountPropertyDescriptor Consignee { get { return this.Get<AccountPropertyDescriptor>("Consignee"); } }
            public CountryPropertyDescriptor DestinationCountry { get { return this.Get<CountryPropertyDescriptor>("DestinationCountry"); } }
            public CountryPropertyDescriptor DispatchCountry { get { return this.Get<CountryPropertyDescriptor>("DispatchCountry"); } }
            public NctsFallBackPropertyDescriptor NctsFallBack { get { return this.Get<NctsFallBackPropertyDescriptor>("NctsFallBack"); } }
            public CountryPropertyDescriptor TransportCountry { get { return this.Get<CountryPropertyDescriptor>("TransportCountry"); } }
            public TransportModePropertyDescriptor TransportMode { get { return this.Get<TransportModePropertyDescriptor>("TransportMode"); } }
            /// <summary>
            /// Plural members like this one, NctsDeclarations, NctsArrivals and MovementGuarantees
            /// use the untyped Get, so a path cannot continue into their members through typed
            /// getters.
            /// </summary>
            public AdaptedPropertyDescriptor NctsShipmentConsignments { get { return this.Get("NctsShipmentConsignments"); } }
            public NctsStatusPropertyDescriptor NctsStatus { get { return this.Get<NctsStatusPropertyDescriptor>("NctsStatus"); } }
            public AdaptedPropertyDescriptor NctsDeclarations { get { return this.Get("NctsDeclarations"); } }
            public AdaptedPropertyDescriptor NctsArrivals { get { return this.Get("NctsArrivals"); } }
            public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader { get { return this.Get<NctsUnloadingRemarksHeaderPropertyDescriptor>("NctsUnloadingRemarksHeader"); } }
            public AdaptedPropertyDescriptor MovementGuarantees { get { return this.Get("MovementGuarantees"); } }
    
		    internal static NctsMovementPropertyDescriptor Instance=new NctsMovementPropertyDescriptor(typeof(NctsMovement));
        }
    }
}
