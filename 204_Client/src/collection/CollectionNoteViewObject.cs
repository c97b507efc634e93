/*
 * Holds the collect-from and deliver-to address fields of a collection note as plain string
 * auto-properties with no logic of their own. Each property carries the same accessor attribute,
 * given two constraint types. The collect-from fields share one pair and the deliver-to fields
 * share another, so whatever the attribute applies is grouped by side of the trip rather than set
 * per field.
 */
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain;
using PostSharp.Extensibility;
using CYRETIX.Sequoia.Client.Transportation.Site;
using PostSharp.Reflection;
using PostSharp.Aspects;
using PostSharp.Aspects.Advices;
using CYRETIX.Sequoia.Client.Transportation.Site.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Aspect.DataFlow;
using CYRETIX.Sequoia.Common.AopPatterns.Sample;
using CYRETIX.Sequoia.Client.Composite.Aspects;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Collection;
using CYRETIX.Sequoia.BusinessObjectModel.Transportation.Site;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Aspect.Sequoia;
using CYRETIX.Sequoia.Service.Contracts.Common;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>
    /// Declares no constructor or initializers, so every string property starts as null until it is
    /// assigned.
    /// </summary>
    public class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region ICollectionDeliveryNoteViewObject
        /// <summary>
        /// Every collect-from field passes the same two constraint types in the same order,
        /// arrangement then state. A new collect-from field should repeat that pair to match its
        /// siblings.
        /// </summary>
        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverFromArrangementConstraint), typeof(CollectAndDeliverFromStateConstraint))]
        public string CollectFromCity { get; set; }

        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverFromArrangementConstraint), typeof(CollectAndDeliverFromStateConstraint))]
        public string CollectFromState { get; set; }

        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverFromArrangementConstraint), typeof(CollectAndDeliverFromStateConstraint))]
        public string CollectFromPostCode { get; set; }


        /// <summary>
        /// The country code and the country name are separate properties, and this class does
        /// nothing to keep them in step.
        /// </summary>
        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverFromArrangementConstraint), typeof(CollectAndDeliverFromStateConstraint))]
        public string CollectFromCountryCode { get; set; }

        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverFromArrangementConstraint), typeof(CollectAndDeliverFromStateConstraint))]
        public string CollectFromCountryName { get; set; }

        #endregion

        #region IDeliveryOrderedViewObject

        /// <summary>
        /// Deliver-to fields use a different pair, arrangement then dependency. Renaming either
        /// constraint type means updating each attribute in this group.
        /// </summary>
        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverToArrangementConstraint), typeof(CollectAndDeliverToDenpendencyConstraint))]
        public string DeliverToName { get; set; }

        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverToArrangementConstraint), typeof(CollectAndDeliverToDenpendencyConstraint))]
        public string DeliverToStreet1 { get; set; }

        [SequoiaAccessorPropertyWithBoundry(typeof(CollectAndDeliverToArrangementConstraint), typeof(CollectAndDeliverToDenpendencyConstraint))]
        public string DeliverToStreet2 { get; set; }

        #endregion
    }
}
