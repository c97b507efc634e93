/*
 * Holds the text fields of a collection-delivery-note view object as plain string auto-properties:
 * house, split, transport details, and the collect-from name, three street lines and city. The
 * class is declared partial and implements the collection-delivery-note view object interface, and
 * this declaration adds only these fields, with no behaviour.
 */
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Service;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Services;
using CYRETIX.Sequoia.BusinessObjectModel.Query.Transportation;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Client.Infrastructure.Client;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Validation.Specification;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Specification;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Utilities;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Events;
using FensaFen.UI;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.AopPatterns.Exceptions;
using CYRETIX.Common.Utility;
using System.Drawing.Printing;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.ServiceResults;
using CYRETIX.Sequoia.Common.ErrorHandling;
using CYRETIX.Sequoia.BusinessObjectModel.Security.Specification;


namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region properties
        /// <summary>
        /// Each property carries the AutoNotifyProperty attribute. The properties start as null and
        /// accept any string, because nothing here validates, trims or requires a value.
        /// </summary>
        [AutoNotifyProperty]
        public string House { get; set; }

        [AutoNotifyProperty]
        public string Split { get; set; }

        [AutoNotifyProperty]
        public string TransportDetails { get; set; }

        [AutoNotifyProperty]
        public string CollectFromName { get; set; }

        /// <summary>
        /// The street address is kept as three separate lines rather than one block, so any line
        /// may be null or empty.
        /// </summary>
        [AutoNotifyProperty]
        public string CollectFromStreet1 { get; set; }

        [AutoNotifyProperty]
        public string CollectFromStreet2 { get; set; }

        [AutoNotifyProperty]
        public string CollectFromStreet3 { get; set; }

        /// <summary>
        /// The city is stored apart from the street lines.
        /// </summary>
        [AutoNotifyProperty]
        public string CollectFromCity { get; set; }
        #endregion
    }
}
