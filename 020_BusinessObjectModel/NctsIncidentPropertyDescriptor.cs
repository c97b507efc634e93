/*
 * Maps the NctsIncident entity's members to property descriptors. Scalar members such as the
 * endorsement fields and RowVersion come back from the untyped Get as AdaptedPropertyDescriptor.
 * EndorsementCountry and NctsEvent use Get<T> to return typed descriptors whose own getters can be
 * chained, for example from NctsIncident through EndorsementCountry into a Country member. The
 * static Instance is the root descriptor built from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsIncidentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsIncidentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsIncidentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor IncidentID { get { return this.Get("IncidentID"); } }
            public AdaptedPropertyDescriptor EventID { get { return this.Get("EventID"); } }
            public AdaptedPropertyDescriptor EndorsementCountryID { get { return this.Get("EndorsementCountryID"); } }
            public AdaptedPropertyDescriptor Information { get { return this.Get("Information"); } }
            public AdaptedPropertyDescriptor EndorsementDate { get { return this.Get("EndorsementDate"); } }
            public AdaptedPropertyDescriptor EndorsementAuthority { get { return this.Get("EndorsementAuthority"); } }
            public AdaptedPropertyDescriptor EndorsementPlace { get { return this.Get("EndorsementPlace"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return this.Get("RowVersion"); } }
            /// <summary>
            /// EndorsementCountryID above describes the key value; this getter gives a
            /// CountryPropertyDescriptor for walking into the related country.
            /// </summary>
            public CountryPropertyDescriptor EndorsementCountry { get { return this.Get<CountryPropertyDescriptor>("EndorsementCountry"); } }
            /// <summary>
            /// Returned untyped, so no typed getters are available past this member.
            /// </summary>
            public AdaptedPropertyDescriptor NctsIncidentSeals { get { return this.Get("NctsIncidentSeals"); } }
            public NctsEventPropertyDescriptor NctsEvent { get { return this.Get<NctsEventPropertyDescriptor>("NctsEvent"); } }
    
		    internal static NctsIncidentPropertyDescriptor Instance=new NctsIncidentPropertyDescriptor(typeof(NctsIncident));
        }
    }
}
