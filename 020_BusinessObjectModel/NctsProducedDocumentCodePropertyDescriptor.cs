/*
 * Gives descriptor access to the NctsProducedDocumentCode members ID, Code, Description,
 * ModifiedOn and NctsDocuments, each fetched from Get by its member name. All are returned as
 * plain AdaptedPropertyDescriptor, and Instance is the root built from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsProducedDocumentCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            public NctsProducedDocumentCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsProducedDocumentCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsProducedDocumentCodeID { get { return this.Get("NctsProducedDocumentCodeID"); } }
            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } }
            /// <summary>
            /// The getter is Description_ but the lookup string is Description; keep the string in
            /// step with the entity member.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return this.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor NctsDocuments { get { return this.Get("NctsDocuments"); } }
            
            internal static NctsProducedDocumentCodePropertyDescriptor Instance=new NctsProducedDocumentCodePropertyDescriptor(typeof(NctsProducedDocumentCode));
        }
    }
}
