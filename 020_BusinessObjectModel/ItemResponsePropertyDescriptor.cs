using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ItemResponsePropertyDescriptor

        public partial class ItemResponsePropertyDescriptor :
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
            public ItemResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ItemResponsePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemResponseID
            {
                get { return this.Get("ItemResponseID"); }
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
            /// AdaptedPropertyDescriptor corresponding to <see cref="LicenseValue"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor LicenseValue
            {
                get { return this.Get("LicenseValue"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CustomsValue"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CustomsValue
            {
                get { return this.Get("CustomsValue"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CustomsDuty"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CustomsDuty
            {
                get { return this.Get("CustomsDuty"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ValueForVat"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ValueForVat
            {
                get { return this.Get("ValueForVat"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="VatPayable"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor VatPayable
            {
                get { return this.Get("VatPayable"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemPrice"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemPrice
            {
                get { return this.Get("ItemPrice"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="TaxRevenue"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor TaxRevenue
            {
                get { return this.Get("TaxRevenue"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="AmendmentResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor AmendmentResponseID
            {
                get { return this.Get("AmendmentResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="StatisticalValue"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor StatisticalValue
            {
                get { return this.Get("StatisticalValue"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="SadAcceptanceResponse"/>.
            ///</summary>
            public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse
            {
                get { return this.Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemAmendmentTaxlineResponses"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemAmendmentTaxlineResponses
            {
                get { return this.Get("ItemAmendmentTaxlineResponses"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="DeclarationItemResponseTaxlineResponses"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor DeclarationItemResponseTaxlineResponses
            {
                get { return this.Get("DeclarationItemResponseTaxlineResponses"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponseAmendmentResponses"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemResponseAmendmentResponses
            {
                get { return this.Get("ItemResponseAmendmentResponses"); }
            }
            #endregion public properties

            internal static ItemResponsePropertyDescriptor Instance = 
              new ItemResponsePropertyDescriptor( typeof(ItemResponse));
        }

        #endregion ItemResponsePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
