/*
 * Holds the navigation-linked members of a stock record declaration view: an airport of loading
 * and five charge currencies, each as a lookup object, a display string and a Guid id, plus a
 * declaration UCR group. The display and id setters write to fields declared in another part of
 * this partial class, and they notify listeners only when the stored value changes. The lookup and
 * DeclarationUcr accessors are auto-implemented and carry PostSharp aspect attributes that name a
 * companion property. Four further values are tagged with a PropertyPath of DeclarationUcr.
 */
#region namespace, using...

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using CYRETIX.Common;
using CYRETIX.Common.UI;
using CYRETIX.Common.Util;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Attributes;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using FensaFen.Validation;
using PostSharp.Aspects;

#endregion

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    // FreightChargesCurrency
    // AllowableDiscountCurrency
    // InsuranceCurrency
    // OtherChargesCurrency
    // VatAdjustmentCurrency

    public partial class StockRecordDeclarationViewObject : IHasDirtyData
    {
        #region Entity/Properties linked from Navigation

        /// <summary>
        /// Auto-implemented lookup whose accessors are both tagged with the composite aspect and
        /// the name AirportOfLoadingDisplay, so whatever the aspect does on get and set is tied to
        /// that display property rather than coded here.
        /// </summary>
        public IUnLocationLookup AirportOfLoading
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "AirportOfLoadingDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "AirportOfLoadingDisplay")]
            set;
        }

        /// <summary>
        /// Text shown for the airport of loading; it has its own field, so in this code assigning
        /// it does not by itself change AirportOfLoading or AirportOfLoadingId.
        /// </summary>
        public string AirportOfLoadingDisplay
        {
            get { return m_AirportOfLoadingDisplay; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-insensitive: replacing "Abc"
                // with "ABC" counts as a change, null equals null, but null and an empty string
                // differ and will notify.
                if (String.Equals(m_AirportOfLoadingDisplay, value, StringComparison.Ordinal))
                    return;

                m_AirportOfLoadingDisplay = value;
                // Because of the early return above, this notification and the next fire only on a
                // real change, so assigning the same text again raises no events.
                RaisePropertyChanged("AirportOfLoadingDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.AirportOfLoadingDisplay));
            }
        }

        /// <summary>
        /// Guid compares by value, so setting Guid.Empty when the field already holds Guid.Empty
        /// returns without notifying.
        /// </summary>
        public Guid AirportOfLoadingId
        {
            get { return m_AirportOfLoadingId; }
            set
            {
                if (m_AirportOfLoadingId == value)
                    return;

                m_AirportOfLoadingId = value;
                RaisePropertyChanged("AirportOfLoadingId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.AirportOfLoadingId));
            }
        }

        /// <summary>
        /// Same pattern as AirportOfLoading: the currency lookup's aspect points at
        /// FreightChargesCurrencyDisplay, and the display and id properties below pair with it.
        /// </summary>
        public ICurrencyLookup FreightChargesCurrency
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "FreightChargesCurrencyDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "FreightChargesCurrencyDisplay")]
            set;
        }

        public string FreightChargesCurrencyDisplay
        {
            get { return m_FreightChargesCurrencyDisplay; }
            set
            {
                // Same ordinal check as the airport display, so a change in letter case alone is
                // treated as a new value.
                if (String.Equals(m_FreightChargesCurrencyDisplay, value, StringComparison.Ordinal))
                    return;

                m_FreightChargesCurrencyDisplay = value;
                RaisePropertyChanged("FreightChargesCurrencyDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.FreightChargesCurrencyDisplay));
            }
        }

        public Guid FreightChargesCurrencyId
        {
            get { return m_FreightChargesCurrencyId; }
            set
            {
                // Unchanged ids return here, so bindings see no event when the same currency id is
                // assigned twice.
                if (m_FreightChargesCurrencyId == value)
                    return;

                m_FreightChargesCurrencyId = value;
                RaisePropertyChanged("FreightChargesCurrencyId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.FreightChargesCurrencyId));
            }
        }

        /// <summary>
        /// Its aspect names AllowableDiscountCurrencyDisplay, and the matching display and id
        /// follow with the same change-only notifications.
        /// </summary>
        public ICurrencyLookup AllowableDiscountCurrency
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "AllowableDiscountCurrencyDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "AllowableDiscountCurrencyDisplay")]
            set;
        }

        public string AllowableDiscountCurrencyDisplay
        {
            get { return m_AllowableDiscountCurrencyDisplay; }
            set
            {
                if (String.Equals(m_AllowableDiscountCurrencyDisplay, value, StringComparison.Ordinal))
                    return;

                m_AllowableDiscountCurrencyDisplay = value;
                RaisePropertyChanged("AllowableDiscountCurrencyDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.AllowableDiscountCurrencyDisplay));
            }
        }

        public Guid AllowableDiscountCurrencyId
        {
            get { return m_AllowableDiscountCurrencyId; }
            set
            {
                if (m_AllowableDiscountCurrencyId == value)
                    return;

                m_AllowableDiscountCurrencyId = value;
                RaisePropertyChanged("AllowableDiscountCurrencyId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.AllowableDiscountCurrencyId));
            }
        }

        /// <summary>
        /// Its aspect names OtherChargesCurrencyDisplay; the display and id below keep the ordinal
        /// and value-equality checks used above.
        /// </summary>
        public ICurrencyLookup OtherChargesCurrency
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "OtherChargesCurrencyDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "OtherChargesCurrencyDisplay")]
            set;
        }

        public string OtherChargesCurrencyDisplay
        {
            get { return m_OtherChargesCurrencyDisplay; }
            set
            {
                if (String.Equals(m_OtherChargesCurrencyDisplay, value, StringComparison.Ordinal))
                    return;

                m_OtherChargesCurrencyDisplay = value;
                RaisePropertyChanged("OtherChargesCurrencyDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.OtherChargesCurrencyDisplay));
            }
        }

        public Guid OtherChargesCurrencyId
        {
            get { return m_OtherChargesCurrencyId; }
            set
            {
                if (m_OtherChargesCurrencyId == value)
                    return;

                m_OtherChargesCurrencyId = value;
                RaisePropertyChanged("OtherChargesCurrencyId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.OtherChargesCurrencyId));
            }
        }

        /// <summary>
        /// Its aspect names InsuranceCurrencyDisplay, following the same lookup, display and id
        /// triple as the other currencies.
        /// </summary>
        public ICurrencyLookup InsuranceCurrency
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "InsuranceCurrencyDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "InsuranceCurrencyDisplay")]
            set;
        }

        public string InsuranceCurrencyDisplay
        {
            get { return m_InsuranceCurrencyDisplay; }
            set
            {
                if (String.Equals(m_InsuranceCurrencyDisplay, value, StringComparison.Ordinal))
                    return;

                m_InsuranceCurrencyDisplay = value;
                RaisePropertyChanged("InsuranceCurrencyDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.InsuranceCurrencyDisplay));
            }
        }

        public Guid InsuranceCurrencyId
        {
            get { return m_InsuranceCurrencyId; }
            set
            {
                if (m_InsuranceCurrencyId == value)
                    return;

                m_InsuranceCurrencyId = value;
                RaisePropertyChanged("InsuranceCurrencyId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.InsuranceCurrencyId));
            }
        }

        /// <summary>
        /// Its aspect names VatAdjustmentCurrencyDisplay; it is the last of the lookup, display and
        /// id groups in this part of the class.
        /// </summary>
        public ICurrencyLookup VatAdjustmentCurrency
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "VatAdjustmentCurrencyDisplay")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "VatAdjustmentCurrencyDisplay")]
            set;
        }

        public string VatAdjustmentCurrencyDisplay
        {
            get { return m_VatAdjustmentCurrencyDisplay; }
            set
            {
                if (String.Equals(m_VatAdjustmentCurrencyDisplay, value, StringComparison.Ordinal))
                    return;

                m_VatAdjustmentCurrencyDisplay = value;
                RaisePropertyChanged("VatAdjustmentCurrencyDisplay");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.VatAdjustmentCurrencyDisplay));
            }
        }

        /// <summary>
        /// Like every setter here, it raises two notifications on change, one with a literal name
        /// and one with the name produced by GetMemberName from the lambda.
        /// </summary>
        public Guid VatAdjustmentCurrencyId
        {
            get { return m_VatAdjustmentCurrencyId; }
            set
            {
                if (m_VatAdjustmentCurrencyId == value)
                    return;

                m_VatAdjustmentCurrencyId = value;
                RaisePropertyChanged("VatAdjustmentCurrencyId");

                // Raise notify data error change
                RaisePropertyChanged(this.GetMemberName(x => x.VatAdjustmentCurrencyId));
            }
        }

        /// <summary>
        /// Auto-implemented UCR string whose aspect names DeclarationUcrPart, the same getter and
        /// setter pairing the lookups use with their display properties.
        /// </summary>
        public string DeclarationUcr
        {
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Getter, "DeclarationUcrPart")]
            get;
            [PropertyRelatedCompositeAspect(PropertyRelatedType.Setter, "DeclarationUcrPart")]
            set;
        }

        /// <summary>
        /// Both accessors carry PropertyPath("DeclarationUcr"), the same attribute as the three
        /// properties below, which places them all under DeclarationUcr.
        /// </summary>
        public string DeclarationUcrPart
        {
            [PropertyPath("DeclarationUcr")]
            get;
            [PropertyPath("DeclarationUcr")]
            set;
        }

        /// <summary>
        /// Declared only through the DeclarationUcr path attribute; there is no field or
        /// notification code for it here.
        /// </summary>
        public string TraderReference
        {
            [PropertyPath("DeclarationUcr")]
            get;
            [PropertyPath("DeclarationUcr")]
            set;
        }

        /// <summary>
        /// Being nullable, the invoice total can be null as distinct from zero.
        /// </summary>
        public decimal? InvoiceTotal
        {
            [PropertyPath("DeclarationUcr")]
            get;
            [PropertyPath("DeclarationUcr")]
            set;
        }

        /// <summary>
        /// Nullable like InvoiceTotal and the last member under the DeclarationUcr path, with the
        /// same attribute on both accessors.
        /// </summary>
        public decimal? AirTransportCosts
        {
            [PropertyPath("DeclarationUcr")]
            get;
            [PropertyPath("DeclarationUcr")]
            set;
        }

        #endregion
    }
}
