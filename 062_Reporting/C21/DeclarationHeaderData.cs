/*
 * Holds the header fields of a declaration report as entries of a string-keyed dictionary, with
 * one typed property for each field. Each property's getter and setter use the same key, obtained
 * by passing GetMemberName a lambda that selects that property. A value written through a property
 * can therefore be read back through it, and it is also visible to code that enumerates the
 * dictionary directly. Nothing is filled in at construction, so each property must be set before
 * it is read, or the dictionary indexer throws KeyNotFoundException. The string properties turn
 * whatever object is stored into text with ToString, while TotalPackages unboxes the stored object
 * to a nullable int.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.C21
{
    /// <summary>
    /// The Serializable attribute and the protected serialization constructor at the end let
    /// formatters that use ISerializable save and restore the entries; Dictionary writes its pairs
    /// out through GetObjectData, so the values held under each key must themselves be serializable
    /// for that to succeed.
    /// </summary>
    [System.Serializable]
    public class DeclarationHeaderTags : Dictionary<string, object>, IDeclarationHeaderTags
    {
        /// <summary>
        /// Every property below follows one pattern: the getter indexes the dictionary with the key
        /// from GetMemberName and calls ToString on the stored object, and the setter writes under
        /// that same key, adding the entry if it is absent and replacing it otherwise. Each
        /// accessor must pass a lambda naming its own property; if a copied property kept another
        /// property's lambda, the two would share one entry.
        /// </summary>
        public string SubDivision
        {
            // Reading throws KeyNotFoundException when this key has never been set, and
            // NullReferenceException when it was set to null, because ToString is called on the
            // stored object. A non-string value put under the key directly through the dictionary
            // comes back as text; for example, an int 42 is returned as "42".
            get { return this[this.GetMemberName(o => o.SubDivision)].ToString(); }
            // Assigning through the indexer does not throw for an existing key; it overwrites the
            // entry, so setting SubDivision twice keeps only the last value and leaves Count
            // unchanged.
            set { this[this.GetMemberName(o => o.SubDivision)] = value; }
        }
        public string EntryProcessingUnit
        {
            get { return this[this.GetMemberName(o => o.EntryProcessingUnit)].ToString(); }
            set { this[this.GetMemberName(o => o.EntryProcessingUnit)] = value; }
        }
        public string EntryNumber
        {
            get { return this[this.GetMemberName(o => o.EntryNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.EntryNumber)] = value; }
        }
        /// <summary>
        /// DateOfEntry holds text, not a DateTime. If a DateTime is placed under its key directly
        /// through the dictionary, the getter returns it formatted by ToString under the current
        /// culture.
        /// </summary>
        public string DateOfEntry
        {
            get { return this[this.GetMemberName(o => o.DateOfEntry)].ToString(); }
            set { this[this.GetMemberName(o => o.DateOfEntry)] = value; }
        }
        /// <summary>
        /// Box02PartyTid through Box02CountryCode form one group of six entries for a party's
        /// identifier, name and address. The Box08 and Box14 groups below repeat the same six
        /// fields under their own keys, so filling one group leaves the others unset and
        /// unreadable.
        /// </summary>
        public string Box02PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box02PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyTid)] = value; }
        }
        public string Box02PartyName
        {
            get { return this[this.GetMemberName(o => o.Box02PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyName)] = value; }
        }
        public string Box02PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box02PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyStreet)] = value; }
        }
        public string Box02PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box02PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PartyCity)] = value; }
        }
        public string Box02PostCode
        {
            get { return this[this.GetMemberName(o => o.Box02PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02PostCode)] = value; }
        }
        public string Box02CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box02CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box02CountryCode)] = value; }
        }
        /// <summary>
        /// TotalPackages is the only property whose type is not string, and unlike the others it
        /// can store null and return null without throwing.
        /// </summary>
        public int? TotalPackages
        {
            // The cast unboxes the stored object. Null yields a null int?, and a boxed int yields
            // its value. A boxed value of any other type, such as a long 5 put in directly through
            // the dictionary, throws InvalidCastException. A missing key still throws
            // KeyNotFoundException, so the property must be set, even to null, before it is read.
            get { return (int?)this[this.GetMemberName(o => o.TotalPackages)]; }
            // Setting 5 stores a boxed int 5. Setting null stores a null entry instead of removing
            // the key, so ContainsKey stays true and a later read returns null.
            set { this[this.GetMemberName(o => o.TotalPackages)] = value; }
        }
        public string TradersOwnReference
        {
            get { return this[this.GetMemberName(o => o.TradersOwnReference)].ToString(); }
            set { this[this.GetMemberName(o => o.TradersOwnReference)] = value; }
        }
        /// <summary>
        /// The Box08 group mirrors the Box02 fields one for one; copying values between groups has
        /// to be done property by property, because each field lives under its own key.
        /// </summary>
        public string Box08PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box08PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyTid)] = value; }
        }
        public string Box08PartyName
        {
            get { return this[this.GetMemberName(o => o.Box08PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyName)] = value; }
        }
        public string Box08PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box08PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyStreet)] = value; }
        }
        public string Box08PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box08PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PartyCity)] = value; }
        }
        public string Box08PostCode
        {
            get { return this[this.GetMemberName(o => o.Box08PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08PostCode)] = value; }
        }
        public string Box08CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box08CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box08CountryCode)] = value; }
        }
        public string RepresentationType
        {
            get { return this[this.GetMemberName(o => o.RepresentationType)].ToString(); }
            set { this[this.GetMemberName(o => o.RepresentationType)] = value; }
        }
        public string LocationOfGoods
        {
            get { return this[this.GetMemberName(o => o.LocationOfGoods)].ToString(); }
            set { this[this.GetMemberName(o => o.LocationOfGoods)] = value; }
        }
        public string Box14PartyTid
        {
            get { return this[this.GetMemberName(o => o.Box14PartyTid)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyTid)] = value; }
        }
        public string Box14PartyName
        {
            get { return this[this.GetMemberName(o => o.Box14PartyName)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyName)] = value; }
        }
        public string Box14PartyStreet
        {
            get { return this[this.GetMemberName(o => o.Box14PartyStreet)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyStreet)] = value; }
        }
        public string Box14PartyCity
        {
            get { return this[this.GetMemberName(o => o.Box14PartyCity)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PartyCity)] = value; }
        }
        public string Box14PostCode
        {
            get { return this[this.GetMemberName(o => o.Box14PostCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14PostCode)] = value; }
        }
        public string Box14CountryCode
        {
            get { return this[this.GetMemberName(o => o.Box14CountryCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Box14CountryCode)] = value; }
        }
        /// <summary>
        /// The eleven Item1Box31 lines are separate entries, not one multi-line string. Each is
        /// read and set on its own, and any line left unset throws on read, so a consumer that
        /// reads all eleven needs every one of them set first, for example to an empty string.
        /// </summary>
        public string Item1Box31Line1
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line1)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line1)] = value; }
        }
        public string Item1Box31Line2
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line2)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line2)] = value; }
        }
        public string Item1Box31Line3
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line3)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line3)] = value; }
        }
        public string Item1Box31Line4
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line4)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line4)] = value; }
        }
        public string Item1Box31Line5
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line5)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line5)] = value; }
        }
        public string Item1Box31Line6
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line6)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line6)] = value; }
        }
        public string Item1Box31Line7
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line7)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line7)] = value; }
        }
        public string Item1Box31Line8
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line8)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line8)] = value; }
        }
        public string Item1Box31Line9
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line9)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line9)] = value; }
        }
        public string Item1Box31Line10
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line10)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line10)] = value; }
        }
        public string Item1Box31Line11
        {
            get { return this[this.GetMemberName(o => o.Item1Box31Line11)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box31Line11)] = value; }
        }
        /// <summary>
        /// Item1CommodityCode and Item1Cpc are kept as strings, so leading zeros in a code survive.
        /// A number stored directly under the same key would lose them; an int 101 read back gives
        /// "101", not "0101".
        /// </summary>
        public string Item1CommodityCode
        {
            get { return this[this.GetMemberName(o => o.Item1CommodityCode)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1CommodityCode)] = value; }
        }
        public string Item1Cpc
        {
            get { return this[this.GetMemberName(o => o.Item1Cpc)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Cpc)] = value; }
        }
        /// <summary>
        /// The first previous document is described by three independent entries for class, type
        /// and reference; setting one does not create the other two.
        /// </summary>
        public string Item1FirstPrevDocClass
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocClass)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocClass)] = value; }
        }
        public string Item1FirstPrevDocType
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocType)] = value; }
        }
        public string Item1FirstPrevDocReference
        {
            get { return this[this.GetMemberName(o => o.Item1FirstPrevDocReference)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstPrevDocReference)] = value; }
        }
        /// <summary>
        /// Item1Box44Line1 to Item1Box44Line17 use the same one-key-per-line layout as the Box31
        /// lines, with seventeen independent entries, each of which must be set before it is read.
        /// </summary>
        public string Item1Box44Line1
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line1)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line1)] = value; }
        }
        public string Item1Box44Line2
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line2)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line2)] = value; }
        }
        public string Item1Box44Line3
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line3)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line3)] = value; }
        }
        public string Item1Box44Line4
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line4)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line4)] = value; }
        }
        public string Item1Box44Line5
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line5)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line5)] = value; }
        }
        public string Item1Box44Line6
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line6)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line6)] = value; }
        }
        public string Item1Box44Line7
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line7)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line7)] = value; }
        }
        public string Item1Box44Line8
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line8)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line8)] = value; }
        }
        public string Item1Box44Line9
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line9)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line9)] = value; }
        }
        public string Item1Box44Line10
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line10)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line10)] = value; }
        }
        public string Item1Box44Line11
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line11)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line11)] = value; }
        }
        public string Item1Box44Line12
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line12)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line12)] = value; }
        }
        public string Item1Box44Line13
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line13)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line13)] = value; }
        }
        public string Item1Box44Line14
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line14)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line14)] = value; }
        }
        public string Item1Box44Line15
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line15)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line15)] = value; }
        }
        public string Item1Box44Line16
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line16)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line16)] = value; }
        }
        public string Item1Box44Line17
        {
            get { return this[this.GetMemberName(o => o.Item1Box44Line17)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1Box44Line17)] = value; }
        }
        /// <summary>
        /// The two prefix and number pairs are stored as four separate strings, and nothing here
        /// joins a prefix to its number.
        /// </summary>
        public string Item1FirstDanPrefix
        {
            get { return this[this.GetMemberName(o => o.Item1FirstDanPrefix)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstDanPrefix)] = value; }
        }
        public string Item1FirstDanNumber
        {
            get { return this[this.GetMemberName(o => o.Item1FirstDanNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1FirstDanNumber)] = value; }
        }
        public string Item1SecondDanPrefix
        {
            get { return this[this.GetMemberName(o => o.Item1SecondDanPrefix)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1SecondDanPrefix)] = value; }
        }
        public string Item1SecondDanNumber
        {
            get { return this[this.GetMemberName(o => o.Item1SecondDanNumber)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1SecondDanNumber)] = value; }
        }
        /// <summary>
        /// Like the other numbered series, the eight tax type entries have no count field; which
        /// lines are in use can be told only from which keys are present in the dictionary.
        /// </summary>
        public string Item1TaxLine1TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine1TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine1TaxType)] = value; }
        }
        public string Item1TaxLine2TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine2TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine2TaxType)] = value; }
        }
        public string Item1TaxLine3TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine3TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine3TaxType)] = value; }
        }
        public string Item1TaxLine4TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine4TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine4TaxType)] = value; }
        }
        public string Item1TaxLine5TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine5TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine5TaxType)] = value; }
        }
        public string Item1TaxLine6TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine6TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine6TaxType)] = value; }
        }
        public string Item1TaxLine7TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine7TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine7TaxType)] = value; }
        }
        public string Item1TaxLine8TaxType
        {
            get { return this[this.GetMemberName(o => o.Item1TaxLine8TaxType)].ToString(); }
            set { this[this.GetMemberName(o => o.Item1TaxLine8TaxType)] = value; }
        }
        /// <summary>
        /// PlaceAndDate is a single string, so any date it carries is held as already formatted
        /// text, not as a date value.
        /// </summary>
        public string PlaceAndDate
        {
            get { return this[this.GetMemberName(o => o.PlaceAndDate)].ToString(); }
            set { this[this.GetMemberName(o => o.PlaceAndDate)] = value; }
        }
        /// <summary>
        /// RepresentativeName, EnterpriseName and SitePhone each have their own key and are
        /// independent of the party groups above, so setting Box14PartyName does not fill
        /// RepresentativeName.
        /// </summary>
        public string RepresentativeName
        {
            get { return this[this.GetMemberName(o => o.RepresentativeName)].ToString(); }
            set { this[this.GetMemberName(o => o.RepresentativeName)] = value; }
        }
        public string EnterpriseName
        {
            get { return this[this.GetMemberName(o => o.EnterpriseName)].ToString(); }
            set { this[this.GetMemberName(o => o.EnterpriseName)] = value; }
        }
        /// <summary>
        /// SitePhone is the last property. A property added after it needs its own lambda naming
        /// the new property, so that GetMemberName gives it a key of its own.
        /// </summary>
        public string SitePhone
        {
            get { return this[this.GetMemberName(o => o.SitePhone)].ToString(); }
            set { this[this.GetMemberName(o => o.SitePhone)] = value; }
        }

        #region Ctors

        /// <summary>
        /// The default constructor leaves the dictionary empty with the default string comparer,
        /// which compares keys by ordinal value and is case-sensitive, so every getter throws until
        /// its setter has run.
        /// </summary>
        public DeclarationHeaderTags()
        { }
        /// <summary>
        /// Dictionary implements ISerializable, so a derived type needs this constructor for
        /// deserialization to rebuild an instance. It passes info and context to the base, which
        /// restores the stored pairs; the class adds no fields of its own to restore.
        /// </summary>
        protected DeclarationHeaderTags(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
