/*
 * Adds more Row properties: consignor post code and country, the consignee's ConsigneeTid, name
 * and address, five numbered pairs of AiStatementCode and AiStatementText, and
 * PreviousDocument1Class. Each is a plain string auto-property marked NotifyParentProperty, the
 * System.ComponentModel attribute which states that changes to this value notify the parent
 * property. Unlike the IWorksheetRow members in Row.cs, these carry no DelegateToDevforceEntity
 * attribute. Unlike the value and package fields, they carry no IgnoreDirtyData attribute.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using System.Linq.Expressions;
using PostSharp.Extensibility;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// Consignor coverage in this part is post code and country only.
        /// </summary>
        [NotifyParentProperty(true)]
        public string ConsignorPostCode { get; set; }

        [NotifyParentProperty(true)]
        public string ConsignorCountry { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneeTid { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneeName { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneeStreet { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneeCity { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneePostCode { get; set; }

        [NotifyParentProperty(true)]
        public string ConsigneeCountry { get; set; }

        /// <summary>
        /// Statement code and text come in five numbered slots. The first pair has no suffix and
        /// the rest run 2 to 5, so code that walks them must name each property.
        /// </summary>
        [NotifyParentProperty(true)]
        public string AiStatementCode { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementText { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementCode2 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementText2 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementCode3 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementText3 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementCode4 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementText4 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementCode5 { get; set; }

        [NotifyParentProperty(true)]
        public string AiStatementText5 { get; set; }

        [NotifyParentProperty(true)]
        public string PreviousDocument1Class { get; set; }
    }
}
