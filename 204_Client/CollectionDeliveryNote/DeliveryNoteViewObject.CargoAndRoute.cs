/*
 * Declares the delivery note's company-detail flags and its cargo, route, transport reference and
 * collect-from address fields, under the region for ICollectionDeliveryNoteViewObject. Each is a
 * plain auto-property with no attribute, change notification or dirty marking, unlike the marked
 * properties in DeliveryNoteViewObject.cs. They mirror the same-named properties of
 * CollectionNoteViewObject, which carry the print marker there.
 */
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        #region Implementation of ICollectionDeliveryNoteViewObject

        #region Show Company Details

        /// <summary>
        /// Unlike the collection note's flag of the same name, this one carries no entity-property
        /// attributes.
        /// </summary>
        public bool SuppressConsigneeDetails { get; set; }

        public bool SuppressShipperDetails { get; set; }

        public bool PrintDriverPhotograph { get; set; }

        #endregion

        #region Cargo Details

        public string GoodsDescription { get; set; }

        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Nullable, so an unset count (null) differs from zero packages.
        /// </summary>
        public int? NumberOfPackages { get; set; }

        public double? GrossWeight { get; set; }

        public string OtherInformation { get; set; }

        #endregion
        #region Route Details

        public IUnLocationLookup Origin { get; set; }

        public IUnLocationLookup Destination { get; set; }

        #endregion

        #region Transport Details

        public string Master { get; set; }

        public string House { get; set; }

        public string Split { get; set; }

        public string TransportDetails { get; set; }

        #endregion

        #region CollectFrom - Alternate Address
        public string CollectFromName { get; set; }

        public string CollectFromStreet1 { get; set; }

        public string CollectFromStreet2 { get; set; }

        #endregion


        #endregion
    }
}
