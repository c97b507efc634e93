/*
 * Describes NctsPartyType for descriptor-based access. NctsPartyTypeID, Name (exposed as Name_)
 * and NctsParties are each fetched by member name from Get, and Instance is the root built from
 * the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsPartyTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsPartyTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsPartyTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsPartyTypeID { get { return this.Get("NctsPartyTypeID"); } }
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }
            /// <summary>
            /// Returned untyped, so navigation from a party type into its parties stops at this
            /// descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor NctsParties { get { return this.Get("NctsParties"); } }
    
		    internal static NctsPartyTypePropertyDescriptor Instance=new NctsPartyTypePropertyDescriptor(typeof(NctsPartyType));
        }
    }
}
