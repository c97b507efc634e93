/*
 * Gives typed access to the property descriptors of NctsGuaranteeType. Each getter resolves its
 * descriptor by passing a fixed member name to Get. The shared root Instance is created from the
 * entity type, while the public constructor builds a descriptor tied to a parent at a given
 * property path.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsGuaranteeTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsGuaranteeTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsGuaranteeTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsGuaranteeTypeID { get { return this.Get("NctsGuaranteeTypeID"); } }
            public AdaptedPropertyDescriptor NctsGuaranteeTypeCode { get { return this.Get("NctsGuaranteeTypeCode"); } }
            /// <summary>
            /// Name_ looks up the member Name, so renaming this getter leaves the lookup unchanged.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return this.Get("Name"); } }
            public AdaptedPropertyDescriptor Guarantees { get { return this.Get("Guarantees"); } }
            public AdaptedPropertyDescriptor NctsProfiles { get { return this.Get("NctsProfiles"); } }
    
		    internal static NctsGuaranteeTypePropertyDescriptor Instance=new NctsGuaranteeTypePropertyDescriptor(typeof(NctsGuaranteeType));
        }
    }
}
