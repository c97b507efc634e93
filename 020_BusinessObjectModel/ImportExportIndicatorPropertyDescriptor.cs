using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ImportExportIndicatorPropertyDescriptor

        public partial class ImportExportIndicatorPropertyDescriptor :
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
            public ImportExportIndicatorPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ImportExportIndicatorPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportExportIndicatorID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportExportIndicatorID
            {
                get { return this.Get("ImportExportIndicatorID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Code"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Code
            {
                get { return this.Get("Code"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ModifiedOn"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get { return this.Get("ModifiedOn"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="IsUserUpdated"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor IsUserUpdated
            {
                get { return this.Get("IsUserUpdated"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Cpcs"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Cpcs
            {
                get { return this.Get("Cpcs"); }
            }
            #endregion public properties

            internal static ImportExportIndicatorPropertyDescriptor Instance = 
              new ImportExportIndicatorPropertyDescriptor( typeof(ImportExportIndicator));
        }

        #endregion ImportExportIndicatorPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
