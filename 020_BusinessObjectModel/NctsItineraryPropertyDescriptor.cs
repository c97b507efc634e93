/*
 * Exposes NctsItinerary members as descriptors, resolving each by its member-name string through
 * Get. The two related entities, NctsDeclarationHeader and Country, come back typed so paths can
 * continue through them. Instance is the root built once from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsItineraryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            /// <summary>
            /// Builds a descriptor tied to pParentDescriptor and pPropertyPath. The protected
            /// constructor instead starts from a component type, and the root Instance is built
            /// that way.
            /// </summary>
            public NctsItineraryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsItineraryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsItineraryID { get { return this.Get("NctsItineraryID"); } }
            public AdaptedPropertyDescriptor NctsDeclarationHeaderID { get { return this.Get("NctsDeclarationHeaderID"); } }
            public AdaptedPropertyDescriptor CountryID { get { return this.Get("CountryID"); } }
            public AdaptedPropertyDescriptor ItineraryNumber { get { return this.Get("ItineraryNumber"); } }
            public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader { get { return this.Get<NctsDeclarationHeaderPropertyDescriptor>("NctsDeclarationHeader"); } }
            public CountryPropertyDescriptor Country { get { return this.Get<CountryPropertyDescriptor>("Country"); } }
    
		   internal static NctsItineraryPropertyDescriptor Instance=new NctsItineraryPropertyDescriptor(typeof(NctsItinerary));
        }
    }
}
