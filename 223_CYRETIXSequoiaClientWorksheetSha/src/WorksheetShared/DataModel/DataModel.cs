/*
 * Declares part of the partial Row class: the document reference, document status, consignor
 * identity and address, and special-conditions text, all as plain string properties. Each property
 * carries serialization, display, column-position and length metadata, so other components can
 * read these attributes rather than code in this file.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;

    using FensaFen.Aop;
    using FensaFen.Aop.Aspects;
    using FensaFen.Core;
    using FensaFen.EntityModel;
    using FensaFen.Util;
    using FensaFen.Validation;

    using Omu.ValueInjecter;

    public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, ILookupUnboundEntity
    {
        #region Properties

        /// <summary>
        /// MinimumLength = 0 lets an empty string pass the length rule, so only the 35-character
        /// maximum constrains this value.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Document reference 5", ShortName = "DocumentReference5", Description = "The reference for this document (backoffice specified).")]
        [ColPos(10)]
        [Length(35, MinimumLength = 0)]
        public string DocumentReference5 { get; set; }

        /// <summary>
        /// DefaultValueAttribute is only metadata: the auto-property starts as null until assigned.
        /// The maximum of 8 matches the default "(N.V.T.)", which is exactly 8 characters long.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Document status", ShortName = "DocumentStatus5", Description = "Indicates the status of the document.")]
        [ColPos(14)]
        [Length(8, MinimumLength = 0)]
        [System.ComponentModel.DefaultValueAttribute("(N.V.T.)")]
        public string DocumentStatus5 { get; set; }

        /// <summary>
        /// Only the length is bounded here. The exclusion against name and address given in
        /// Description is not expressed by any attribute on this declaration.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Sender TId", ShortName = "ConsignorTid", Description = "Indicates the Traders Id of the consignor. Name and address may not be filled in when trader's Id is given.")]
        [ColPos(16)]
        [Length(35, MinimumLength = 0)]
        public string ConsignorTid { get; set; }

        [DataMember][NotLoggable]
        [Display(Name = "Sender name", ShortName = "ConsignorName", Description = "Indicates the name of the consignor.")]
        [ColPos(19)]
        [Length(35, MinimumLength = 0)]
        public string ConsignorName { get; set; }

        [DataMember][NotLoggable]
        [Display(Name = "Sender street", ShortName = "ConsignorStreet", Description = "Indicates the street of the consignor.")]
        [ColPos(20)]
        [Length(35, MinimumLength = 0)]
        public string ConsignorStreet { get; set; }

        /// <summary>
        /// ColPos values rise in declaration order but skip numbers, for example 20 for street,
        /// then 22 for city.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Sender city", ShortName = "ConsignorCity", Description = "Indicates the city of the consignor.")]
        [ColPos(22)]
        [Length(35, MinimumLength = 0)]
        public string ConsignorCity { get; set; }

        /// <summary>
        /// At 9 characters, this limit is much tighter than the 35 used by the other consignor
        /// fields.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Sender postal code", ShortName = "ConsignorPostCode", Description = "Indicates the postal code of the consignor.")]
        [ColPos(23)]
        [Length(9, MinimumLength = 0)]
        public string ConsignorPostCode { get; set; }

        [DataMember][NotLoggable]
        [Display(Name = "Sender country", ShortName = "ConsignorCountry", Description = "Indicates the country of the consignor.")]
        [ColPos(24)]
        [Length(35, MinimumLength = 0)]
        public string ConsignorCountry { get; set; }

        /// <summary>
        /// This text is limited to 10 characters, and an empty value is allowed.
        /// </summary>
        [DataMember][NotLoggable]
        [Display(Name = "Special conditions", ShortName = "SpecificFeatures", Description = "Indicates that it concerns a transport in which the specific characteristics and conditions are applicable.")]
        [ColPos(25)]
        [Length(10, MinimumLength = 0)]
        public string SpecificFeatures { get; set; }

        #endregion
    }
}
