using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ItemAmendmentPropertyDescriptor

        public partial class ItemAmendmentPropertyDescriptor :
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
            public ItemAmendmentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ItemAmendmentPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemAmendmentID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemAmendmentID
            {
                get { return this.Get("ItemAmendmentID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="SadAcceptanceResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor SadAcceptanceResponseID
            {
                get { return this.Get("SadAcceptanceResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemNumber"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemNumber
            {
                get { return this.Get("ItemNumber"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="IsItemAdded"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor IsItemAdded
            {
                get { return this.Get("IsItemAdded"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="SadAcceptanceResponse"/>.
            ///</summary>
            public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse
            {
                get { return this.Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); }
            }
            #endregion public properties

            internal static ItemAmendmentPropertyDescriptor Instance = 
              new ItemAmendmentPropertyDescriptor( typeof(ItemAmendment));
        }

        #endregion ItemAmendmentPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
