/*
 * Holds report header values as entries of a string-keyed dictionary, so the same data can be read
 * through typed properties or as plain key/value pairs. Each property reads and writes the entry
 * whose key GetMemberName derives from that property's own lambda, so there are no backing fields
 * and a property and its entry are one value. The default constructor seeds only Consignment;
 * every other property has no entry until it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.Ads
{
    /// <summary>
    /// Serializable, together with the protected constructor below, lets the inherited dictionary
    /// serialization write out and restore every entry, including the Consignment list.
    /// </summary>
    [Serializable]
    public class AdsHeaderTags : Dictionary<string, object>, IAdsHeaderTags
    {
        /// <summary>
        /// Reading Consignment on a fresh instance gives an empty list, but reading any string
        /// property before it is set throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public AdsHeaderTags()
        {
            Consignment = new List<IDictionary<string, object>>();
        }

        /// <summary>
        /// Called during deserialization: the base constructor rebuilds the entries from info and
        /// the default constructor does not run, so Consignment holds whatever was serialized
        /// rather than a new empty list.
        /// </summary>
        protected AdsHeaderTags(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The getter casts the stored object back to the list type, so an entry replaced through
        /// the dictionary indexer with another type throws InvalidCastException here, while an
        /// assigned null is returned as null.
        /// </summary>
        public IList<IDictionary<string, object>> Consignment { get { return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.Consignment)]; } set { this[this.GetMemberName(o => o.Consignment)] = value; } }
        /// <summary>
        /// Each string getter calls ToString on the stored object, so a value added through the
        /// dictionary as another type, say the int 42, reads back as "42", and a stored null throws
        /// NullReferenceException.
        /// </summary>
        public string MasterAwb { get { return this[this.GetMemberName(o => o.MasterAwb)].ToString(); } set { this[this.GetMemberName(o => o.MasterAwb)] = value; } }
        public string DatePrinted { get { return this[this.GetMemberName(o => o.DatePrinted)].ToString(); } set { this[this.GetMemberName(o => o.DatePrinted)] = value; } }
        public string Company { get { return this[this.GetMemberName(o => o.Company)].ToString(); } set { this[this.GetMemberName(o => o.Company)] = value; } }
        public string ShipperName { get { return this[this.GetMemberName(o => o.ShipperName)].ToString(); } set { this[this.GetMemberName(o => o.ShipperName)] = value; } }
        public string ShipperAddress1 { get { return this[this.GetMemberName(o => o.ShipperAddress1)].ToString(); } set { this[this.GetMemberName(o => o.ShipperAddress1)] = value; } }
        public string ShipperAddress2 { get { return this[this.GetMemberName(o => o.ShipperAddress2)].ToString(); } set { this[this.GetMemberName(o => o.ShipperAddress2)] = value; } }
        public string ShipperAddress3 { get { return this[this.GetMemberName(o => o.ShipperAddress3)].ToString(); } set { this[this.GetMemberName(o => o.ShipperAddress3)] = value; } }
        public string ShipperAddress4 { get { return this[this.GetMemberName(o => o.ShipperAddress4)].ToString(); } set { this[this.GetMemberName(o => o.ShipperAddress4)] = value; } }
        public string ShipperAddress5 { get { return this[this.GetMemberName(o => o.ShipperAddress5)].ToString(); } set { this[this.GetMemberName(o => o.ShipperAddress5)] = value; } }
        public string ConsigneeName { get { return this[this.GetMemberName(o => o.ConsigneeName)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeName)] = value; } }
        public string ConsigneeAddress1 { get { return this[this.GetMemberName(o => o.ConsigneeAddress1)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeAddress1)] = value; } }
        public string ConsigneeAddress2 { get { return this[this.GetMemberName(o => o.ConsigneeAddress2)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeAddress2)] = value; } }
        public string ConsigneeAddress3 { get { return this[this.GetMemberName(o => o.ConsigneeAddress3)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeAddress3)] = value; } }
        public string ConsigneeAddress4 { get { return this[this.GetMemberName(o => o.ConsigneeAddress4)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeAddress4)] = value; } }
        public string ConsigneeAddress5 { get { return this[this.GetMemberName(o => o.ConsigneeAddress5)].ToString(); } set { this[this.GetMemberName(o => o.ConsigneeAddress5)] = value; } }
        public string OriginPort { get { return this[this.GetMemberName(o => o.OriginPort)].ToString(); } set { this[this.GetMemberName(o => o.OriginPort)] = value; } }
        public string FlightNumber { get { return this[this.GetMemberName(o => o.FlightNumber)].ToString(); } set { this[this.GetMemberName(o => o.FlightNumber)] = value; } }
        public string Reference { get { return this[this.GetMemberName(o => o.Reference)].ToString(); } set { this[this.GetMemberName(o => o.Reference)] = value; } }
        public string DestinationPort { get { return this[this.GetMemberName(o => o.DestinationPort)].ToString(); } set { this[this.GetMemberName(o => o.DestinationPort)] = value; } }
        public string DateDeparted { get { return this[this.GetMemberName(o => o.DateDeparted)].ToString(); } set { this[this.GetMemberName(o => o.DateDeparted)] = value; } }
        /// <summary>
        /// These counts and totals are typed as strings, so callers format them before assigning;
        /// nothing here counts or sums the Consignment list.
        /// </summary>
        public string ConsignmentCount { get { return this[this.GetMemberName(o => o.ConsignmentCount)].ToString(); } set { this[this.GetMemberName(o => o.ConsignmentCount)] = value; } }
        public string TotalPackages { get { return this[this.GetMemberName(o => o.TotalPackages)].ToString(); } set { this[this.GetMemberName(o => o.TotalPackages)] = value; } }
        public string DeclarationCount { get { return this[this.GetMemberName(o => o.DeclarationCount)].ToString(); } set { this[this.GetMemberName(o => o.DeclarationCount)] = value; } }
        public string TotalGrossWeight { get { return this[this.GetMemberName(o => o.TotalGrossWeight)].ToString(); } set { this[this.GetMemberName(o => o.TotalGrossWeight)] = value; } }
        /// <summary>
        /// Assigning again overwrites the one entry under this key, since the dictionary indexer
        /// replaces existing values instead of adding another.
        /// </summary>
        public string CtStatus { get { return this[this.GetMemberName(o => o.CtStatus)].ToString(); } set { this[this.GetMemberName(o => o.CtStatus)] = value; } }
    }
}
