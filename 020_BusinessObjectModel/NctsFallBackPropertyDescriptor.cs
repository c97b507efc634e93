/*
 * Describes the properties of the NctsFallBack entity as named descriptors. Each getter asks the
 * base class's Get for the member named by its string. A root Instance is built once from the
 * entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsFallBackPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsFallBackPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsFallBackPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsFallBackID { get { return this.Get("NctsFallBackID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            /// <summary>
            /// Exposed as Description_ but looked up as Description, so the lookup string, not the
            /// C# getter name, has to match the entity member.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor NctsMovements { get { return this.Get("NctsMovements"); } }
    
		    internal static NctsFallBackPropertyDescriptor Instance=new NctsFallBackPropertyDescriptor(typeof(NctsFallBack));
        }
    }
}
