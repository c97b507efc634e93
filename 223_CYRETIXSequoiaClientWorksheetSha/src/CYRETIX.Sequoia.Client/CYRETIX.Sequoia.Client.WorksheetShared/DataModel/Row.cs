/*
 * Exposes string fields of the wrapped Worksheet's Commodity and CommercialParty objects as flat
 * properties on Row. Each getter reads through Worksheet to the sub-object and gives null when
 * that sub-object is absent. Each setter hands WriteProperty the property name, a delegate that
 * writes the sub-object field, and the new value. The delegate checks the sub-object again when it
 * runs. Worksheet itself is never checked for null, so it must be set before any of these
 * properties is used.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Infrastructure;
    using Infrastructure.DevForceExtensions;
    using Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
    using Infrastructure.SequoiaEntityGridBuilder.Util;
    using PostSharp.Extensibility;
    using DetachedEntity = CYRETIX.Sequoia.BusinessObjectModel.DetachedEntity;
    using Entity = CYRETIX.Sequoia.BusinessObjectModel.Entity;
    using IEntity = CYRETIX.Sequoia.BusinessObjectModel.IEntity;

    /// <summary>
    /// Entity class which wraps Worksheet and additionally supports unbound columns
    /// </summary>
    /// <remarks>
    /// IMPORTANT: when adding new property please check whether new property should be returned by Worksheet.GetSimpleProperties
    /// or/and Worksheet.GetDateProperties methods
    /// </remarks>
    public partial class Row : CYRETIX.Sequoia.Common.AopPatterns.Common.IHasDirtyData, ISequoiaEntityWrapper,
        INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// Previouse Document 3 Type or Previous Document 4 Type of the original line (M01)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string PreviousDocument3Type
        {
            get
            {
                // With no Commodity this yields null rather than throwing. For example, a
                // Worksheet whose Commodity is null gives null here, but a null Worksheet still
                // throws.
                string previousDocument3Type = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.PreviousDocument3Type;
                return previousDocument3Type;
            }

            set
            {
                // The name literal matches this property's name. Keep the two in step when
                // renaming, because the compiler does not check a plain string.
                this.WriteProperty<string>("PreviousDocument3Type", delegate(string v) {
                    // The check sits inside the delegate, so it tests Commodity as it is when the
                    // delegate runs. With no Commodity the value is dropped, and a later get still
                    // returns null.
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.PreviousDocument3Type = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Previouse Document 3 Reference or Previous Document 4 Reference of the original line (M02)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string PreviousDocument3Reference
        {
            get
            {
                // Same null-to-null rule as PreviousDocument3Type, backed by the same Commodity
                // object.
                string previousDocument3Reference = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.PreviousDocument3Reference;
                return previousDocument3Reference;
            }

            set
            {
                this.WriteProperty<string>("PreviousDocument3Reference", delegate(string v) {
                    // If Commodity is missing, the new reference is discarded without an error
                    // reaching the caller.
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.PreviousDocument3Reference = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Commodity Additional Code or Production Plant of the original line (F13)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string CommodityAdditionalCode
        {
            get
            {
                // Backed by Commodity, so this column reads null for any row whose Worksheet has
                // no Commodity.
                string commodityAdditionalCode = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.CommodityAdditionalCode;
                return commodityAdditionalCode;
            }

            set
            {
                this.WriteProperty<string>("CommodityAdditionalCode", delegate(string v) {
                    // A value set while Commodity is null is lost. It is not held on Row for a
                    // later Commodity.
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.CommodityAdditionalCode = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Serial Number of the original line (L01)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string SerialNumber
        {
            get
            {
                // Follows the same Commodity-backed pattern. Null in gives null out when Commodity
                // is absent.
                string serialNumber = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.SerialNumber;
                return serialNumber;
            }

            set
            {
                this.WriteProperty<string>("SerialNumber", delegate(string v) {
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.SerialNumber = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Purchase Order of header (S37)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string PurchaseOrder
        {
            get
            {
                // This one reads from CommercialParty rather than Commodity. Its null result
                // depends only on CommercialParty, so it can be filled while the Commodity-backed
                // columns are null, or the other way round.
                string purchaseOrder = this.Worksheet.CommercialParty == null ? null : this.Worksheet.CommercialParty.PurchaseOrder;
                return purchaseOrder;
            }

            set
            {
                this.WriteProperty<string>("PurchaseOrder", delegate(string v) {
                    // When CommercialParty is missing, the assignment is skipped without an error
                    // reaching the caller.
                    if (this.Worksheet.CommercialParty != null)
                    {
                        this.Worksheet.CommercialParty.PurchaseOrder = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Invoice Number of header (S31)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string InvoiceNumber
        {
            get
            {
                // Shares PurchaseOrder's CommercialParty source and its null rule.
                string invoiceNumber = this.Worksheet.CommercialParty == null ? null : this.Worksheet.CommercialParty.InvoiceNumber;
                return invoiceNumber;
            }

            set
            {
                this.WriteProperty<string>("InvoiceNumber", delegate(string v) {
                    // As with PurchaseOrder, the write lands on CommercialParty only if it exists
                    // when the delegate runs.
                    if (this.Worksheet.CommercialParty != null)
                    {
                        this.Worksheet.CommercialParty.InvoiceNumber = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Customer Defined 1 of header (BU)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string CustomerDefined1
        {
            get
            {
                // Although its summary calls it a header value, this is read from Commodity, as is
                // CustomerDefined2. It is therefore null whenever Commodity is null, even if
                // CommercialParty exists.
                string customerDefined1 = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.CustomerDefined1;
                return customerDefined1;
            }

            set
            {
                this.WriteProperty<string>("CustomerDefined1", delegate(string v) {
                    // Writes go to Commodity, not CommercialParty, to match the getter. Reading
                    // back a value just set returns it only when Commodity is present.
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.CustomerDefined1 = v;
                    }
                }
            , value);
            }
        }

        /// <summary>
        /// Customer Defined 2 of header (BV)
        /// </summary>
        [KeepIdentity(KeepIdentityBehavior.StrictGetter)]
        public string CustomerDefined2
        {
            get
            {
                // Same Commodity-backed read as CustomerDefined1.
                string customerDefined2 = this.Worksheet.Commodity == null ? null : this.Worksheet.Commodity.CustomerDefined2;
                return customerDefined2;
            }

            set
            {
                this.WriteProperty<string>("CustomerDefined2", delegate(string v) {
                    // With no Commodity the value is dropped, so the property keeps reading null.
                    if (this.Worksheet.Commodity != null)
                    {
                        this.Worksheet.Commodity.CustomerDefined2 = v;
                    }
                }
            , value);
            }
        }
    }
}
