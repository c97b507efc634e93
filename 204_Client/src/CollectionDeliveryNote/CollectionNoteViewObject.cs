/*
 * Holds the editable fields of a collection delivery note as part of a partial class: package
 * marks and count, gross weight, free-text information, origin and destination location lookups,
 * and a master text. Each property carries a DisplayInformation attribute giving a position
 * number, a resource key, a width and a tab index. Tab indexes run 0 to 6 in declaration order,
 * while position numbers rise 3, 6, 10, 13, 16, 19, 22.
 */
using CYRETIX.Common.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.MetaModel.Attributes;
using CYRETIX.Sequoia.Client.Interface.BusinessObjects;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using FensaFen.EntityModel;
using BarcodeLib;
using CYRETIX.Sequoia.Client.Common.Interface.Reports;
using CYRETIX.Sequoia.Client.Common.Services.Provider;
using CYRETIX.Sequoia.Client.Infrastructure.Win;
using CYRETIX.Sequoia.Common.Data.Transportation;
using FensaFen.Core;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject, IHasDirtyData
    {
        [DisplayInformation(3, "Entities.Transportation.CollectionDeliveryNote.PackagesAndMarks", Width = 400, TabIndex = 0)]
        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Nullable, so a count that was never entered stays distinct from zero.
        /// </summary>
        [DisplayInformation(6, "Entities.Transportation.CollectionDeliveryNote.NumberOfPackages", Width = 80, DecimalType = DecimalType.Integer, TabIndex = 1)]
        public int? NumberOfPackages { get; set; }

        /// <summary>
        /// The attribute pairs this nullable weight with UiWeightConverter and names
        /// IMonitorReports as the converter parameter type.
        /// </summary>
        [DisplayInformation(10, "Entities.Transportation.CollectionDeliveryNote.GrossWeight",
           Width = 80, TabIndex = 2,
           ConverterType = typeof(CYRETIX.Sequoia.Client.Infrastructure.Win.UiWeightConverter),
           ConverterParameterType = typeof(CYRETIX.Sequoia.Client.Common.Interface.Reports.IMonitorReports))]
        public double? GrossWeight { get; set; }
        
        [DisplayInformation(13, "Entities.Transportation.CollectionDeliveryNote.OtherInformation", Width = 400, TabIndex = 3)]
        public string OtherInformation { get; set; }


        /// <summary>
        /// Origin and Destination share UnlocationVocabulary as their vocabulary and differ only in
        /// position, key and tab index.
        /// </summary>
        [DisplayInformation(16, "Entities.Transportation.CollectionDeliveryNote.Origin", Width = 300, TabIndex = 4, DecimalType = DecimalType.Integer, Vocabulary = typeof(UnlocationVocabulary))]
        public IUnLocationLookup Origin { get; set; }

        [DisplayInformation(19, "Entities.Transportation.CollectionDeliveryNote.Destination", Width = 300, TabIndex = 5, DecimalType = DecimalType.Integer, Vocabulary = typeof(UnlocationVocabulary))]
        public IUnLocationLookup Destination { get; set; }

     
        /// <summary>
        /// Plain text field with the last tab index, 6.
        /// </summary>
        [DisplayInformation(22, "Entities.Transportation.CollectionDeliveryNote.Master", Width = 300, TabIndex = 6)]
        public string Master { get; set; }
    }
}
