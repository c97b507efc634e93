/*
 * Declares one part of the partial Row class as eight plain auto-properties: six strings and two
 * nullable decimal masses. Each carries the same PropertyMetadata and AutoExpandProperty
 * attributes, with property notification on and the history, public read-only and audit flags off,
 * going by the inline labels. No accessor holds logic of its own.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel {
    #region Using Directives

    using System;

    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Validation.Contracts;

    using PostSharp.Extensibility;

    #endregion

    /// <summary>This type supports the Sequoia infrastructure and is not intended to be used directly from your code.</summary>
    public partial class Row {
        #region Public Properties

        /// <summary>
        /// The first attribute argument has no label, and the values after it line up with the
        /// inline labels in order. When changing a single flag, keep every argument in its
        /// position, because the flags are matched by position and not by name.
        /// </summary>
        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String OriginCountry {
            get;
            set;
        }
#pragma warning restore 169

        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String GoodsDescription {
            get;
            set;
        }
#pragma warning restore 169

        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String CommodityCode {
            get;
            set;
        }
#pragma warning restore 169

        /// <summary>
        /// Nullable, so an unset gross mass reads as null and stays distinct from a recorded value
        /// of 0.
        /// </summary>
        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.Decimal? ItemGrossMass {
            get;
            set;
        }
#pragma warning restore 169

        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String PreferenceCode {
            get;
            set;
        }
#pragma warning restore 169

        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String CustomsProcedureCode {
            get;
            set;
        }
#pragma warning restore 169

        /// <summary>
        /// Like ItemGrossMass this is nullable. The setter stores any value it is given, with no
        /// comparison against the gross mass and no check for negatives.
        /// </summary>
        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.Decimal? ItemNetMass {
            get;
            set;
        }
#pragma warning restore 169

        /// <summary>
        /// As with the other string properties, the setter stores null, empty or any length of text
        /// unchanged.
        /// </summary>
        [PropertyMetadata(false, /* History: */ false, /* PropertyNotification */ true, /* PublicReadOnly */ false, /* AuditProperty */ false), AutoExpandProperty]
#pragma warning disable 169
        public System.String QuotaOrderNumber {
            get;
            set;
        }
#pragma warning restore 169

        #endregion
    }
}
