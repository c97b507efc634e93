/*
 * Holds one inventory query for an air waybill, checking each waybill and location part as it is
 * assigned and stamping a new key and the local time when the object is built. CreateFromResponse
 * builds a follow-up query from a returned consignment and sends every part through the same
 * checking setters. ToString and MasterReference then join the parts back into a reference string.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery
{
    [Serializable]
    [DataContract]
    public class InventoryQuery : WcfObject
    {
        /// <summary>
        /// Each backing field stays null until its setter runs, so the getter returns null for any
        /// part that was never assigned.
        /// </summary>
        private string m_ShedCode = null!;
        private string m_IataLocationCode = null!;
        private string m_AirWaybillMaster = null!;
        private string m_AirWaybillPrefix = null!;
        private string m_AirWaybillHouse = null!;
        private string m_AirWaybillSplitReference = null!;

        [DataMember]
        public Guid QueryKey { get; private set; }

        [DataMember]
        public string AirWaybillPrefix
        {
            get { return m_AirWaybillPrefix; }
            set
            {
                // A null or empty value skips the pattern check and is stored as given, which lets
                // a part be cleared. Any other value goes to RegexLibrary.AssertValid first; here
                // it must be three letters or three digits. The other setters below follow the
                // same rule.
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^([A-Za-z]{3}|[0-9]{3})$", value);

                m_AirWaybillPrefix = value;
            }
        }

        [DataMember]
        public string AirWaybillMaster
        {
            get { return m_AirWaybillMaster; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^[0-9]{8}$", value);

                m_AirWaybillMaster = value;
            }
        }

        [DataMember]
        public string AirWaybillHouse
        {
            get { return m_AirWaybillHouse; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^[A-Za-z0-9]{8}$", value);

                m_AirWaybillHouse = value;
            }
        }

        [DataMember]
        public string AirWaybillSplitReference
        {
            get { return m_AirWaybillSplitReference; }
            set
            {
                // Requiring exactly two digits means ProcessSplitText's Convert.ToInt32 only sees
                // numeric text from this class.
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^[0-9]{2}$", value);

                m_AirWaybillSplitReference = value;
            }
        }

        [DataMember]
        public string ShedCode
        {
            get { return m_ShedCode; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^[A-Za-z0-9]{3}$", value);

                m_ShedCode = value;
            }
        }

        [DataMember]
        public string LocationIataCode
        {
            get { return m_IataLocationCode; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    RegexLibrary.AssertValid("^[A-Za-z]{3}$", value);

                m_IataLocationCode = value;
            }
        }

        [DataMember]
        public DateTime QueryDateTime { get; private set; }

        [DataMember]
        public string SenderBadgeCode { get; set; }

        public string InventoryReference { get { return ToString(); } }

        public string MasterReference
        {
            // Joins the four parts with no separators, and a null part adds nothing. For example,
            // "XYZ", "ABC", "125" and "12345678" give "XYZABC12512345678".
            get { return ShedCode + LocationIataCode + AirWaybillPrefix + AirWaybillMaster; }
        }

        public bool IsFullMaster
        {
            // True only when both the shed code and the IATA location code are non-empty; the
            // waybill parts are not checked.
            get { return !string.IsNullOrEmpty(ShedCode) && !string.IsNullOrEmpty(LocationIataCode); }
        }

        public InventoryQuery()
        {
            // Both values have private setters, so after construction they stay fixed for this
            // instance.
            QueryKey = Guid.NewGuid();
            QueryDateTime = DateTime.Now;
        }

        public static InventoryQuery CreateFromResponse(ResponseConsignment response, string badgeCode)
        {
            // The object initializer runs after the constructor, so the new query gets its own
            // fresh QueryKey and QueryDateTime. Every copied part also passes through its checking
            // setter.
            return new InventoryQuery
                       {
                           AirWaybillPrefix = response.AirWaybillPrefix,
                           AirWaybillMaster = response.AirWaybillMaster,
                           AirWaybillHouse = response.AirWaybillHouse,
                           AirWaybillSplitReference = response.AirWaybillSplitReference,
                           ShedCode = response.ShedCode,
                           LocationIataCode = response.LocationIataCode,
                           SenderBadgeCode = badgeCode
                       };
        }

        public override string ToString()
        {
            // Without a house, the house slot is left out of the format. Trim removes the trailing
            // space left by an empty split text. For example, "XYZ", "ABC", "125", "12345678" with
            // split "00" give "XYZABC 125-12345678", while split "03" gives "XYZABC 125-12345678
            // 03".
            if (string.IsNullOrEmpty(AirWaybillHouse))
                return string.Format("{0}{1} {2}-{3} {4}", ShedCode, LocationIataCode, AirWaybillPrefix, AirWaybillMaster, ProcessSplitText(AirWaybillSplitReference)).Trim();

            return string.Format("{0}{1} {2}-{3} {4} {5}",
                ShedCode,
                LocationIataCode,
                AirWaybillPrefix,
                AirWaybillMaster,
                AirWaybillHouse,
                ProcessSplitText(AirWaybillSplitReference)).Trim();
        }

        private static string ProcessSplitText(string splitValue)
        {
            // A missing split and a zero split both produce no text, so "00" and null give the
            // same reference. Other values are left-padded to two digits.
            if (string.IsNullOrEmpty(splitValue)) return string.Empty;

            if (Convert.ToInt32(splitValue) == 0) return string.Empty;

            return splitValue.PadLeft(2, '0');
        }
    }
}
