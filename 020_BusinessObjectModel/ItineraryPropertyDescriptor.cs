using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ItineraryPropertyDescriptor

        public partial class ItineraryPropertyDescriptor :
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
            public ItineraryPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ItineraryPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItineraryID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItineraryID
            {
                get { return this.Get("ItineraryID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="SadHeaderID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor SadHeaderID
            {
                get { return this.Get("SadHeaderID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CountryID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CountryID
            {
                get { return this.Get("CountryID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItineraryNumber"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItineraryNumber
            {
                get { return this.Get("ItineraryNumber"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="SadHeader"/>.
            ///</summary>
            public SadHeaderPropertyDescriptor SadHeader
            {
                get { return this.Get<SadHeaderPropertyDescriptor>("SadHeader"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Country"/>.
            ///</summary>
            public CountryPropertyDescriptor Country
            {
                get { return this.Get<CountryPropertyDescriptor>("Country"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Countries"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Countries
            {
                get { return this.Get("Countries"); }
            }
            #endregion public properties

            internal static ItineraryPropertyDescriptor Instance = 
              new ItineraryPropertyDescriptor( typeof(Itinerary));
        }

        #endregion ItineraryPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
