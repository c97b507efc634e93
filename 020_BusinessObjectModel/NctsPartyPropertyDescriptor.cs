/*
 * Describes the NctsParty entity through property descriptors fetched by member name from Get.
 * Address and identity fields come back untyped. Seven related entities come back typed through
 * Get<T>: the arrival, declaration header and declaration item party links, the account, the
 * country, the party type and the unloading remarks header. This lets a caller chain, for example,
 * from a party into its Country's members. Instance is the root descriptor built from NctsParty.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsPartyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            /// <summary>
            /// Public form for a descriptor tied to pParentDescriptor at pPropertyPath; the
            /// protected form takes only the component type and is the one Instance uses.
            /// </summary>
            public NctsPartyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsPartyPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsPartyID { get { return this.Get("NctsPartyID"); } }
            public AdaptedPropertyDescriptor NctsPartyTypeID { get { return this.Get("NctsPartyTypeID"); } }
            public AdaptedPropertyDescriptor AccountID { get { return this.Get("AccountID"); } }
            public AdaptedPropertyDescriptor CountryID { get { return this.Get("CountryID"); } }
            public AdaptedPropertyDescriptor TradersIdentityNumber { get { return this.Get("TradersIdentityNumber"); } }
            /// <summary>
            /// Looks up the member Name; only the getter carries the trailing underscore.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }
            public AdaptedPropertyDescriptor ShortCode { get { return this.Get("ShortCode"); } }
            public AdaptedPropertyDescriptor Street { get { return this.Get("Street"); } }
            public AdaptedPropertyDescriptor City { get { return this.Get("City"); } }
            public AdaptedPropertyDescriptor PostCode { get { return this.Get("PostCode"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            /// <summary>
            /// Each of these three link getters uses its own descriptor type, so the chain
            /// continues with that link entity's getters.
            /// </summary>
            public NctsArrivalPartyPropertyDescriptor NctsArrivalParty { get { return this.Get<NctsArrivalPartyPropertyDescriptor>("NctsArrivalParty"); } }
            public NctsDeclarationHeaderPartyPropertyDescriptor NctsDeclarationHeaderParty { get { return this.Get<NctsDeclarationHeaderPartyPropertyDescriptor>("NctsDeclarationHeaderParty"); } }
            public NctsDeclarationItemPartyPropertyDescriptor NctsDeclarationItemParty { get { return this.Get<NctsDeclarationItemPartyPropertyDescriptor>("NctsDeclarationItemParty"); } }
            public AccountPropertyDescriptor Account { get { return this.Get<AccountPropertyDescriptor>("Account"); } }
            public CountryPropertyDescriptor Country { get { return this.Get<CountryPropertyDescriptor>("Country"); } }
            public NctsPartyTypePropertyDescriptor NctsPartyType { get { return this.Get<NctsPartyTypePropertyDescriptor>("NctsPartyType"); } }
            public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader { get { return this.Get<NctsUnloadingRemarksHeaderPropertyDescriptor>("NctsUnloadingRemarksHeader"); } }
    
		    internal static NctsPartyPropertyDescriptor Instance=new NctsPartyPropertyDescriptor(typeof(NctsParty));
        }
    }
}
