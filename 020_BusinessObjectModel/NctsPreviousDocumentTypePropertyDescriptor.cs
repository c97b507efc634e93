/*
 * Describes NctsPreviousDocumentType members by name through Get: its ID, Code and the
 * NctsPreviousDocuments member. NctsPreviousDocuments is returned untyped, so no typed getters
 * follow it. Instance is the root descriptor built from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsPreviousDocumentTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            /// <summary>
            /// Builds a descriptor tied to a parent at a property path; the protected overload
            /// starts from the entity type instead.
            /// </summary>
            public NctsPreviousDocumentTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsPreviousDocumentTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsPreviousDocumentTypeID { get { return this.Get("NctsPreviousDocumentTypeID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            public AdaptedPropertyDescriptor NctsPreviousDocuments { get { return this.Get("NctsPreviousDocuments"); } }
    
		    internal static NctsPreviousDocumentTypePropertyDescriptor Instance=new NctsPreviousDocumentTypePropertyDescriptor(typeof(NctsPreviousDocumentType));
        }
    }
}
