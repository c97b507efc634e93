using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ItemAmendmentTaxlineResponsePropertyDescriptor

        public partial class ItemAmendmentTaxlineResponsePropertyDescriptor :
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
            public ItemAmendmentTaxlineResponsePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ItemAmendmentTaxlineResponsePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemAmendmentTaxlineResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemAmendmentTaxlineResponseID
            {
                get { return this.Get("ItemAmendmentTaxlineResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponseID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ItemResponseID
            {
                get { return this.Get("ItemResponseID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxTypeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousTaxTypeID
            {
                get { return this.Get("PreviousTaxTypeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxTypeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentTaxTypeID
            {
                get { return this.Get("CurrentTaxTypeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousMethodOfPaymentID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousMethodOfPaymentID
            {
                get { return this.Get("PreviousMethodOfPaymentID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentMethodOfPaymentID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentMethodOfPaymentID
            {
                get { return this.Get("CurrentMethodOfPaymentID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousBaseQuantity"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousBaseQuantity
            {
                get { return this.Get("PreviousBaseQuantity"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentBaseQuantity"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentBaseQuantity
            {
                get { return this.Get("CurrentBaseQuantity"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxRateID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousTaxRateID
            {
                get { return this.Get("PreviousTaxRateID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxRateID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentTaxRateID
            {
                get { return this.Get("CurrentTaxRateID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxOverrideCodeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousTaxOverrideCodeID
            {
                get { return this.Get("PreviousTaxOverrideCodeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxOverrideCodeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentTaxOverrideCodeID
            {
                get { return this.Get("CurrentTaxOverrideCodeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousRevenueAmount"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousRevenueAmount
            {
                get { return this.Get("PreviousRevenueAmount"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentRevenueAmount"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentRevenueAmount
            {
                get { return this.Get("CurrentRevenueAmount"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxBaseAmount"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PreviousTaxBaseAmount
            {
                get { return this.Get("PreviousTaxBaseAmount"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxBaseAmount"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CurrentTaxBaseAmount
            {
                get { return this.Get("CurrentTaxBaseAmount"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxOverrideCode"/>.
            ///</summary>
            public TaxOverrideCodePropertyDescriptor CurrentTaxOverrideCode
            {
                get { return this.Get<TaxOverrideCodePropertyDescriptor>("CurrentTaxOverrideCode"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxRate"/>.
            ///</summary>
            public TaxRatePropertyDescriptor CurrentTaxRate
            {
                get { return this.Get<TaxRatePropertyDescriptor>("CurrentTaxRate"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentTaxType"/>.
            ///</summary>
            public TaxTypePropertyDescriptor CurrentTaxType
            {
                get { return this.Get<TaxTypePropertyDescriptor>("CurrentTaxType"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxOverrideCode"/>.
            ///</summary>
            public TaxOverrideCodePropertyDescriptor PreviousTaxOverrideCode
            {
                get { return this.Get<TaxOverrideCodePropertyDescriptor>("PreviousTaxOverrideCode"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxRate"/>.
            ///</summary>
            public TaxRatePropertyDescriptor PreviousTaxRate
            {
                get { return this.Get<TaxRatePropertyDescriptor>("PreviousTaxRate"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousTaxType"/>.
            ///</summary>
            public TaxTypePropertyDescriptor PreviousTaxType
            {
                get { return this.Get<TaxTypePropertyDescriptor>("PreviousTaxType"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ItemResponse"/>.
            ///</summary>
            public ItemResponsePropertyDescriptor ItemResponse
            {
                get { return this.Get<ItemResponsePropertyDescriptor>("ItemResponse"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CurrentMethodOfPayment"/>.
            ///</summary>
            public TaxPaymentMethodPropertyDescriptor CurrentMethodOfPayment
            {
                get { return this.Get<TaxPaymentMethodPropertyDescriptor>("CurrentMethodOfPayment"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PreviousMethodOfPayment"/>.
            ///</summary>
            public TaxPaymentMethodPropertyDescriptor PreviousMethodOfPayment
            {
                get { return this.Get<TaxPaymentMethodPropertyDescriptor>("PreviousMethodOfPayment"); }
            }
            #endregion public properties

            internal static ItemAmendmentTaxlineResponsePropertyDescriptor Instance = 
              new ItemAmendmentTaxlineResponsePropertyDescriptor( typeof(ItemAmendmentTaxlineResponse));
        }

        #endregion ItemAmendmentTaxlineResponsePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
