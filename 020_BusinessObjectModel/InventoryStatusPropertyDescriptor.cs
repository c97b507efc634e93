using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region InventoryStatusPropertyDescriptor

        public partial class InventoryStatusPropertyDescriptor :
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
            public InventoryStatusPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected InventoryStatusPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="InventoryStatusID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor InventoryStatusID
            {
                get { return this.Get("InventoryStatusID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Description_"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get { return this.Get("Description"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="AgentInventories"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor AgentInventories
            {
                get { return this.Get("AgentInventories"); }
            }
            #endregion public properties

            internal static InventoryStatusPropertyDescriptor Instance = 
              new InventoryStatusPropertyDescriptor( typeof(InventoryStatus));
        }

        #endregion InventoryStatusPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
