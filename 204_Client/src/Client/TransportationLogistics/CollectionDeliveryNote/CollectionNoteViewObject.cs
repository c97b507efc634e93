/*
 * Holds the values that fill a collection note: vehicle, driver, goods and packages text, plus
 * three on/off flags. All are plain settable auto-properties with no checks or logic. The class is
 * partial and marked Serializable, so the runtime's serializers can persist or copy instances, and
 * it is exposed through ICollectionDeliveryNoteViewObject.
 */
using System;
using System.Linq.Expressions;
using CYRETIX.Common.ReportingEngine.GenericReportService;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Service;
using CYRETIX.Sequoia.Client.Interface.View;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Transportation.Enums;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.ChangeTrackingWrapper;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Messaging;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.Filtering;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common.Messaging;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    [Serializable]
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        /// <summary>
        /// String properties start as null until set, and nothing here trims or validates them.
        /// </summary>
        public string VehicleRegistration { get; set; }

        public string DriverName { get; set; }

        public string PackagesAndMarks { get; set; }

        public string DriverIdentity { get; set; }

        /// <summary>
        /// All three boolean flags default to false on a new instance.
        /// </summary>
        public bool SuppressConsigneeDetails { get; set; }

        public bool SuppressShipperDetails { get; set; }

        public bool PrintDriverPhotograph { get; set; }

        public string GoodsDescription { get; set; }
    }
}
