/*
 * Collects the consignments returned for one query key. As records are added, matching and
 * no-match records are stamped with the response's creation time. The first record added fixes
 * InventoryReference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    [Serializable]
    public class InventoryQueryResponse
    {
        private IList<ResponseConsignment> m_Consignments;

        public Guid QueryKey { get; private set; }

        public DateTime ResponseTime { get; private set; }

        /// <summary>
        /// Sorts on every read and returns a read-only copy, putting Master first, then Basic, then
        /// other display names. Changes go through AddConsignment and RemoveConsignment.
        /// </summary>
        public IList<ResponseConsignment> Consignments { get { return new ReadOnlyCollection<ResponseConsignment>(m_Consignments.OrderBy(c => c.DisplayName, new ResponseConsignment.ResponseConsignmentDisplayNameComparer()).ToArray()); } }

        public string InventoryReference { get; private set; }

        public InventoryQueryResponse(Guid queryKey)
        {
            QueryKey = queryKey;
            ResponseTime = DateTime.Now;

            m_Consignments = new List<ResponseConsignment>();
        }
              
        public void AddConsignment(ResponseConsignment consignment)
        {
            var def = string.Format("{0}{1} {2}-{3}",
                            consignment.ShedCode,
                            consignment.LocationIataCode,
                            consignment.AirWaybillPrefix,
                            consignment.AirWaybillMaster).Trim();

            // Only the first consignment sets this value. The format cannot yield an empty string,
            // because "-" survives Trim; a typical value is "XYZABC 125-12345678".
            if(string.IsNullOrEmpty(InventoryReference))
                InventoryReference = def;

            if(consignment.ResponseRecordType == ResponseRecordType.ConsignmentRecord ||
                consignment.ResponseRecordType == ResponseRecordType.NoMatchingRecord)
                consignment.ResponseTime = ResponseTime;

            m_Consignments.Add(consignment);
        }

        public void RemoveConsignment(ResponseConsignment consignment)
        {
            m_Consignments.Remove(consignment);
        }
    }
}
