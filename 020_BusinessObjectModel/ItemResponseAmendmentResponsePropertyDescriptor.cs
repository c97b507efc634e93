using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ItemResponseAmendmentResponsePropertyDescriptor

        public partial class ItemResponseAmendmentResponsePropertyDescriptor :
          CYRETIXBusinessObjectPropertyDescriptor
        {
            #region constructors

            /// <summary>
            /// Constructor for a new FensaFen.Util.PropertyDescriptor with the given
            /// parent descriptor and property path.
            /// </summary>
            /// <param name="pParentDescriptor">
            /// Returns the parent descriptor of which this is a part, e.g. if the parent is
            /// an aggregate (complex) property with several atomic children.
            /// </param>
            /// <param name="pPropertyPath">
            /// Returns or sets the property or field name (can be multi-level)
            /// for which this is the descriptor, e.g. if this is an aggregate (complex) property,
            /// all the children (component properties) will have descriptors with their names
            /// concatenated with the parent name and a period between them.
            /// </param>
            public ItemResponseAmendmentResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ItemResponseAmendmentResponsePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponseAmendmentResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemResponseAmendmentResponseID
            {
                get { return this.Get("ItemResponseAmendmentResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemResponseID
            {
                get { return this.Get("ItemResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="AmendmentResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor AmendmentResponseID
            {
                get { return this.Get("AmendmentResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="AmendmentResponse"/>.
            ///</summary>
            public AmendmentResponsePropertyDescriptor AmendmentResponse
            {
                get { return this.Get<AmendmentResponsePropertyDescriptor>("AmendmentResponse"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponse"/>.
            ///</summary>
            public ItemResponsePropertyDescriptor ItemResponse
            {
                get { return this.Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
            }
            #endregion public properties

            internal static ItemResponseAmendmentResponsePropertyDescriptor Instance = 
              new ItemResponseAmendmentResponsePropertyDescriptor( typeof(ItemResponseAmendmentResponse));
        }

        #endregion ItemResponseAmendmentResponsePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
