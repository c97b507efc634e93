/*
 * Exposes NctsPreviousDocument members as property descriptors, each resolved by a member-name
 * string passed to Get. The two related entities, NctsDeclarationItem and
 * NctsPreviousDocumentType, are returned as typed descriptors so a path can continue into their
 * members. Their keys, NctsDeclarationItemID and NctsPreviousDocumentTypeID, describe the stored
 * values. Instance is the root descriptor built from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsPreviousDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsPreviousDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsPreviousDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsPreviousDocumentID { get { return this.Get("NctsPreviousDocumentID"); } }
            public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return this.Get("NctsDeclarationItemID"); } }
            public AdaptedPropertyDescriptor NctsPreviousDocumentTypeID { get { return this.Get("NctsPreviousDocumentTypeID"); } }
            /// <summary>
            /// Reference and OtherInformation are plain members fetched untyped, with no further
            /// navigation.
            /// </summary>
            public AdaptedPropertyDescriptor Reference { get { return this.Get("Reference"); } }
            public AdaptedPropertyDescriptor OtherInformation { get { return this.Get("OtherInformation"); } }
            public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return this.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
            public NctsPreviousDocumentTypePropertyDescriptor NctsPreviousDocumentType { get { return this.Get<NctsPreviousDocumentTypePropertyDescriptor>("NctsPreviousDocumentType"); } }
    
		    internal static NctsPreviousDocumentPropertyDescriptor Instance=new NctsPreviousDocumentPropertyDescriptor(typeof(NctsPreviousDocument));
        }
    }
}
