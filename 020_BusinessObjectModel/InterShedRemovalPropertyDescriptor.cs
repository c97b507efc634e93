using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region InterShedRemovalPropertyDescriptor

        public partial class InterShedRemovalPropertyDescriptor :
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
            public InterShedRemovalPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected InterShedRemovalPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="InterShedRemovalID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor InterShedRemovalID
            {
                get { return this.Get("InterShedRemovalID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ErtsInventoryID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ErtsInventoryID
            {
                get { return this.Get("ErtsInventoryID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ShedID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ShedID
            {
                get { return this.Get("ShedID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CreatedOn"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn
            {
                get { return this.Get("CreatedOn"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CreatedBy"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy
            {
                get { return this.Get("CreatedBy"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ModifiedOn"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get { return this.Get("ModifiedOn"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ModifiedBy"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy
            {
                get { return this.Get("ModifiedBy"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ErtsInventory"/>.
            ///</summary>
            public ErtsInventoryPropertyDescriptor ErtsInventory
            {
                get { return this.Get<ErtsInventoryPropertyDescriptor>("ErtsInventory"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Shed"/>.
            ///</summary>
            public ShedPropertyDescriptor Shed
            {
                get { return this.Get<ShedPropertyDescriptor>("Shed"); }
            }
            #endregion public properties

            internal static InterShedRemovalPropertyDescriptor Instance = 
              new InterShedRemovalPropertyDescriptor( typeof(InterShedRemoval));
        }

        #endregion InterShedRemovalPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
