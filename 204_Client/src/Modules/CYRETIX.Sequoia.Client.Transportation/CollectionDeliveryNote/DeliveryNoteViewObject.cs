/*
 * Declares the persisted data of a delivery note view object with no logic of its own. Each
 * property carries an EntityValueMap attribute that pairs it with a key string and sets Persisted
 * to true; three of them also name an entity property that differs from the key.
 */
#region Using Directives


using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Base;
using CYRETIX.Sequoia.Common.Domain.Entities.Party;
using CYRETIX.Sequoia.Client.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Common.Exception;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Client.Interface.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Interface.SMS;
using CYRETIX.Sequoia.Common.Domain.Operational.Notification;
using CYRETIX.Common.Winforms.Validation;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Entities.Enum;
using CYRETIX.Sequoia.Client.Interface.Security;
using CYRETIX.Sequoia.Client.Service.Contracts.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Common;
using FensaFen.EntityModel;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region Aspects

        #region Persisted

        [EntityValueMap("Note_Number", Persisted = true)]
        public string CollectionNoteNumber { get; set; }

        /// <summary>
        /// A lookup rather than a plain value, so the attribute also names the entity property
        /// DestinationTerminalUnLocationId next to the key.
        /// </summary>
        [EntityValueMap("Destination_TerminalId", Persisted = true, EntityPropertyName = "DestinationTerminalUnLocationId")]
        public IUnLocationLookup Destination { get; set; }

        /// <summary>
        /// Nullable, so an unset weight stays distinct from zero.
        /// </summary>
        [EntityValueMap("Gross_Weight", Persisted = true)]
        public double? GrossWeight { get; set; }

        /// <summary>
        /// The key and the entity property name differ here, as they do for Origin and Destination.
        /// </summary>
        [EntityValueMap("Master_BillId", Persisted = true, EntityPropertyName = "MasterBillOfLadingNumber")]
        public string Master { get; set; }

        /// <summary>
        /// Nullable, so no package count can be told apart from a count of zero.
        /// </summary>
        [EntityValueMap("Package", Persisted = true)]
        public int? NumberOfPackages { get; set; }

        [EntityValueMap("Other_Information", Persisted = true)]
        public string OtherInformation { get; set; }

        [EntityValueMap("Origin_TerminalId", Persisted = true, EntityPropertyName = "OriginTerminalUnLocationId")]
        public IUnLocationLookup Origin { get; set; }

        /// <summary>
        /// The key's casing differs from the other keys and is kept exactly as written.
        /// </summary>
        [EntityValueMap("Partofshipment",Persisted=true)]
        public string PackagesAndMarks { get; set; }
        #endregion

        #endregion
    }
}
