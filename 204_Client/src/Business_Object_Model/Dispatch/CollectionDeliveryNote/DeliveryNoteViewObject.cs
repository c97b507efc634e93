/*
 * Extends the partial delivery note view object with a nullable print timestamp, which is marked
 * for validation, and declares serialization for all five listed entity states.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Enums.Entities;
using CYRETIX.Sequoia.Common.Enums.Entities.Transportation;
using PostSharp.Extensibility;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    [EntitySerializable(EntityState.Deleted, EntityState.Detached, EntityState.Added, EntityState.Modified, EntityState.Unmodified)]
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject, ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Null holds no print time; the validation attribute takes Added as its minimum entity
        /// state.
        /// </summary>
        [ValidateObject(MinimumState = EntityState.Added)]
        public Nullable<DateTime> PrintedOn { get; set; }
    }
}
