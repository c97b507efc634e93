using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region InventoryReturnCodePropertyDescriptor

        public partial class InventoryReturnCodePropertyDescriptor :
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
            public InventoryReturnCodePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected InventoryReturnCodePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="InventoryReturnCodeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor InventoryReturnCodeID
            {
                get { return this.Get("InventoryReturnCodeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Code"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get { return this.Get("Code"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Description_"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get { return this.Get("Description"); }
            }
            #endregion public properties

            internal static InventoryReturnCodePropertyDescriptor Instance = 
              new InventoryReturnCodePropertyDescriptor( typeof(InventoryReturnCode));
        }

        #endregion InventoryReturnCodePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
