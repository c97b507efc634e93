/*
 * Stores named report values in a string-keyed dictionary of objects and gives each value a typed
 * property. Every property reads and writes the entry whose key comes from GetMemberName applied
 * to a lambda that selects that same property. The typed properties and raw dictionary access
 * therefore share one store. Three properties hold lists of row dictionaries, and the rest hold
 * strings. The constructors set no entries, so each property must be assigned before it is read.
 * The type is marked serializable and has the matching deserialization constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgementEntryAdviceReport
{
    /// <summary>
    /// The attribute only marks the type. The entries themselves are written and read by the
    /// Dictionary base class's serialization support, which also needs the protected constructor
    /// below to rebuild an instance of this derived type.
    /// </summary>
    [Serializable]
    public class PreLodgementEntryAdviceReportTags : Dictionary<string, object>, IPreLodgementEntryAdviceReportTags
    {
        /// <summary>
        /// Starts empty with the default string comparer, so keys match by exact, case-sensitive
        /// comparison. Any getter called before its setter throws KeyNotFoundException, because no
        /// entries are pre-filled.
        /// </summary>
        public PreLodgementEntryAdviceReportTags()
        {
        }

        /// <summary>
        /// Used when an instance is deserialized. Passing info and context to the base constructor
        /// lets Dictionary restore its keys, values and comparer. Without this constructor,
        /// deserializing this type would fail for lack of a suitable constructor.
        /// </summary>
        protected PreLodgementEntryAdviceReportTags(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Holds a list of rows, each a dictionary of column values. The content of the rows is
        /// decided entirely by the code that assigns the list.
        /// </summary>
        public IList<IDictionary<string, object>> ReasonSection
        {
            get
            {
                // The cast hands back the stored list reference itself, so adding or changing rows
                // through the returned list changes the report data directly. A stored null comes
                // back as null. A value of another type placed under this key through the raw
                // indexer throws InvalidCastException here.
                return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.ReasonSection)];
            }
            set
            {
                // The indexer setter adds the key on first use and replaces the value on later
                // calls, so setting the property repeatedly never fails on a duplicate key.
                this[this.GetMemberName(o => o.ReasonSection)] = value;
            }
        }

        /// <summary>
        /// Follows the same list pattern as ReasonSection but under its own key. Both accessors
        /// pass the same lambda, which is what makes them resolve to a single entry.
        /// </summary>
        public IList<IDictionary<string, object>> EntryRevenueTotalItems
        {
            get
            {
                // Like the other list getters, this one has no null or empty check. An assigned
                // empty list comes back empty, and a missing key throws KeyNotFoundException.
                return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.EntryRevenueTotalItems)];
            }
            set
            {
                this[this.GetMemberName(o => o.EntryRevenueTotalItems)] = value;
            }
        }

        /// <summary>
        /// Third list-valued entry. If the getter's and setter's lambdas ever selected different
        /// properties, the setter would write one key while the getter read another, and reads
        /// would fail or return stale data.
        /// </summary>
        public IList<IDictionary<string, object>> ItemDetailItems
        {
            get
            {
                // Returns the same reference that was stored, so two callers reading this property
                // see each other's changes to the list.
                return (IList<IDictionary<string, object>>)this[this.GetMemberName(o => o.ItemDetailItems)];
            }
            set
            {
                this[this.GetMemberName(o => o.ItemDetailItems)] = value;
            }
        }

        /// <summary>
        /// First of the string properties. All of them below share one shape: a getter that calls
        /// ToString on the stored object, and a setter that stores the string as given.
        /// </summary>
        public string CurrencyMark
        {
            get
            {
                // ToString turns the stored object into text. A string comes back unchanged, but a
                // null stored through the setter makes this getter throw NullReferenceException
                // instead of returning null or an empty string.
                return this[this.GetMemberName(o => o.CurrencyMark)].ToString();
            }
            set
            {
                // Nothing here trims, validates or formats the value. An empty string is stored
                // and returned as an empty string.
                this[this.GetMemberName(o => o.CurrencyMark)] = value;
            }
        }


        /// <summary>
        /// A read before any write throws KeyNotFoundException. For example, new
        /// PreLodgementEntryAdviceReportTags().ReportTitle throws because the fresh dictionary has
        /// no entries.
        /// </summary>
        public string ReportTitle
        {
            get
            {
                return this[this.GetMemberName(o => o.ReportTitle)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.ReportTitle)] = value;
            }
        }


        /// <summary>
        /// Time and Date are separate plain strings. Nothing in this class parses them, formats
        /// them or checks them against each other.
        /// </summary>
        public string Time
        {
            get
            {
                return this[this.GetMemberName(o => o.Time)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Time)] = value;
            }
        }


        /// <summary>
        /// Because the value is kept as text, the caller decides its format before assigning it.
        /// The getter returns exactly that text.
        /// </summary>
        public string Date
        {
            get
            {
                return this[this.GetMemberName(o => o.Date)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Date)] = value;
            }
        }

        /// <summary>
        /// RepType, EntRef, EntType, EntVerNo and UserRef are independent entries, each with its
        /// own key. Setting one never affects another.
        /// </summary>
        public string RepType
        {
            get
            {
                return this[this.GetMemberName(o => o.RepType)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.RepType)] = value;
            }
        }

        public string EntRef
        {
            get
            {
                return this[this.GetMemberName(o => o.EntRef)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.EntRef)] = value;
            }
        }

        public string EntType
        {
            get
            {
                return this[this.GetMemberName(o => o.EntType)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.EntType)] = value;
            }
        }

        public string EntVerNo
        {
            get
            {
                return this[this.GetMemberName(o => o.EntVerNo)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.EntVerNo)] = value;
            }
        }

        public string UserRef
        {
            get
            {
                return this[this.GetMemberName(o => o.UserRef)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.UserRef)] = value;
            }
        }

        /// <summary>
        /// Stored as text even where the content might be numeric. No conversion happens in either
        /// direction inside this class.
        /// </summary>
        public string Roe
        {
            get
            {
                return this[this.GetMemberName(o => o.Roe)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Roe)] = value;
            }
        }

        public string GdsEpuNo
        {
            get
            {
                return this[this.GetMemberName(o => o.GdsEpuNo)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.GdsEpuNo)] = value;
            }
        }

        public string Ics
        {
            get
            {
                return this[this.GetMemberName(o => o.Ics)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Ics)] = value;
            }
        }

        public string Comment
        {
            get
            {
                return this[this.GetMemberName(o => o.Comment)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Comment)] = value;
            }
        }

        /// <summary>
        /// AcptncDtmDate and AcptncDtmTime are two separate entries. Nothing combines them into one
        /// value or checks that both are set.
        /// </summary>
        public string AcptncDtmDate
        {
            get
            {
                return this[this.GetMemberName(o => o.AcptncDtmDate)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.AcptncDtmDate)] = value;
            }
        }

        public string AcptncDtmTime
        {
            get
            {
                return this[this.GetMemberName(o => o.AcptncDtmTime)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.AcptncDtmTime)] = value;
            }
        }

        public string AcptncEpuNo
        {
            get
            {
                return this[this.GetMemberName(o => o.AcptncEpuNo)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.AcptncEpuNo)] = value;
            }
        }

        /// <summary>
        /// TdrPresDtmDate and TdrPresDtmTime follow the same split-entry pattern as the pair above,
        /// with no link enforced between them.
        /// </summary>
        public string TdrPresDtmDate
        {
            get
            {
                return this[this.GetMemberName(o => o.TdrPresDtmDate)].ToString();
            }
            
            set
            {
                this[this.GetMemberName(o => o.TdrPresDtmDate)] = value;
            }
        }

        public string TdrPresDtmTime
        {
            get
            {
                return this[this.GetMemberName(o => o.TdrPresDtmTime)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.TdrPresDtmTime)] = value;
            }
        }

        public string DecltTid
        {
            get
            {
                return this[this.GetMemberName(o => o.DecltTid)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DecltTid)] = value;
            }
        }

        public string SubmitTurn
        {
            get
            {
                return this[this.GetMemberName(o => o.SubmitTurn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.SubmitTurn)] = value;
            }
        }

        public string TdrOwnRefEnt
        {
            get
            {
                return this[this.GetMemberName(o => o.TdrOwnRefEnt)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.TdrOwnRefEnt)] = value;
            }
        }

        /// <summary>
        /// DeclnUcr1 and DeclnUcr2 are distinct keys. Assigning one leaves the other missing, and
        /// reading the missing one throws KeyNotFoundException.
        /// </summary>
        public string DeclnUcr1
        {
            get
            {
                return this[this.GetMemberName(o => o.DeclnUcr1)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DeclnUcr1)] = value;
            }
        }

        public string DeclnUcr2
        {
            get
            {
                return this[this.GetMemberName(o => o.DeclnUcr2)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DeclnUcr2)] = value;
            }
        }

        public string Mrn
        {
            get
            {
                return this[this.GetMemberName(o => o.Mrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Mrn)] = value;
            }
        }

        public string ConsignLabel
        {
            get
            {
                return this[this.GetMemberName(o => o.ConsignLabel)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.ConsignLabel)] = value;
            }
        }

        public string ConsignTid
        {
            get
            {
                return this[this.GetMemberName(o => o.ConsignTid)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.ConsignTid)] = value;
            }
        }

        public string ConsignName
        {
            get
            {
                return this[this.GetMemberName(o => o.ConsignName)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.ConsignName)] = value;
            }
        }

        public string MasterUcr
        {
            get
            {
                return this[this.GetMemberName(o => o.MasterUcr)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.MasterUcr)] = value;
            }
        }


        public string InvySysId
        {
            get
            {
                return this[this.GetMemberName(o => o.InvySysId)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvySysId)] = value;
            }
        }

        public string GdsLocnCode
        {
            get
            {
                return this[this.GetMemberName(o => o.GdsLocnCode)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.GdsLocnCode)] = value;
            }
        }

        public string StatusLabel
        {
            get
            {
                return this[this.GetMemberName(o => o.StatusLabel)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.StatusLabel)] = value;
            }
        }

        public string Soe
        {
            get
            {
                return this[this.GetMemberName(o => o.Soe)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Soe)] = value;
            }
        }

        /// <summary>
        /// The property type is string, but the underlying dictionary accepts any object. If other
        /// code stores an int such as 12 under this key through the raw indexer, this getter still
        /// works and returns "12" via ToString.
        /// </summary>
        public string TotPkgs
        {
            get
            {
                return this[this.GetMemberName(o => o.TotPkgs)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.TotPkgs)] = value;
            }
        }

        public string FarpCode
        {
            get
            {
                return this[this.GetMemberName(o => o.FarpCode)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.FarpCode)] = value;
            }
        }

        /// <summary>
        /// A numeric value boxed under this key by other code would be turned into text by ToString
        /// using the current culture. For example, a double 1.5 can read back as "1,5" under a
        /// culture that uses a comma separator.
        /// </summary>
        public string AtrptCost
        {
            get
            {
                return this[this.GetMemberName(o => o.AtrptCost)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.AtrptCost)] = value;
            }
        }

        public string FrgtAprtCode
        {
            get
            {
                return this[this.GetMemberName(o => o.FrgtAprtCode)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.FrgtAprtCode)] = value;
            }
        }

        /// <summary>
        /// FrgtChge, FrgtChgeCrrn and FrgtChgeExch are three independent entries. Nothing in this
        /// class derives one from another or requires them to be set together.
        /// </summary>
        public string FrgtChge
        {
            get
            {
                return this[this.GetMemberName(o => o.FrgtChge)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.FrgtChge)] = value;
            }
        }

        public string FrgtChgeCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.FrgtChgeCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.FrgtChgeCrrn)] = value;
            }
        }

        public string FrgtChgeExch
        {
            get
            {
                return this[this.GetMemberName(o => o.FrgtChgeExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.FrgtChgeExch)] = value;
            }
        }

        /// <summary>
        /// The InvDamt, InsAmt, Ocd and VatAdjt groups repeat the same three-entry pattern. Each
        /// amount and its Crrn and Exch companions are stored and read separately, with no
        /// arithmetic here.
        /// </summary>
        public string InvDamt
        {
            get
            {
                return this[this.GetMemberName(o => o.InvDamt)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvDamt)] = value;
            }
        }

        public string InvDamtCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.InvDamtCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvDamtCrrn)] = value;
            }
        }

        public string InvDamtExch
        {
            get
            {
                return this[this.GetMemberName(o => o.InvDamtExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvDamtExch)] = value;
            }
        }

        public string InsAmt
        {
            get
            {
                return this[this.GetMemberName(o => o.InsAmt)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InsAmt)] = value;
            }
        }

        public string InsAmtCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.InsAmtCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InsAmtCrrn)] = value;
            }
        }

        public string InsAmtExch
        {
            get
            {
                return this[this.GetMemberName(o => o.InsAmtExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InsAmtExch)] = value;
            }
        }

        public string Ocd
        {
            get
            {
                return this[this.GetMemberName(o => o.Ocd)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Ocd)] = value;
            }
        }

        public string OcdCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.OcdCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.OcdCrrn)] = value;
            }
        }

        public string OcdExch
        {
            get
            {
                return this[this.GetMemberName(o => o.OcdExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.OcdExch)] = value;
            }
        }

        public string VatAdjt
        {
            get
            {
                return this[this.GetMemberName(o => o.VatAdjt)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.VatAdjt)] = value;
            }
        }

        public string VatAdjtCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.VatAdjtCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.VatAdjtCrrn)] = value;
            }
        }

        public string VatAdjtExch
        {
            get
            {
                return this[this.GetMemberName(o => o.VatAdjtExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.VatAdjtExch)] = value;
            }
        }

        /// <summary>
        /// Stored exactly as passed. This class does not compute InvTot from the amounts above, so
        /// any agreement between them depends on whoever assigns the values.
        /// </summary>
        public string InvTot
        {
            get
            {
                return this[this.GetMemberName(o => o.InvTot)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvTot)] = value;
            }
        }

        public string InvCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.InvCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvCrrn)] = value;
            }
        }

        public string InvExch
        {
            get
            {
                return this[this.GetMemberName(o => o.InvExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.InvExch)] = value;
            }
        }

        /// <summary>
        /// StatVal, DeclnCrrn and DeclnExch are plain text entries with no conversion or
        /// cross-checking.
        /// </summary>
        public string StatVal
        {
            get
            {
                return this[this.GetMemberName(o => o.StatVal)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.StatVal)] = value;
            }
        }

        public string DeclnCrrn
        {
            get
            {
                return this[this.GetMemberName(o => o.DeclnCrrn)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DeclnCrrn)] = value;
            }
        }

        public string DeclnExch
        {
            get
            {
                return this[this.GetMemberName(o => o.DeclnExch)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DeclnExch)] = value;
            }
        }

        /// <summary>
        /// DefTot, ImmTot and RevPaybl are likewise stored as given. None of them is summed or
        /// derived from the list properties or the other amounts.
        /// </summary>
        public string DefTot
        {
            get
            {
                return this[this.GetMemberName(o => o.DefTot)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.DefTot)] = value;
            }
        }

        public string ImmTot
        {
            get
            {
                return this[this.GetMemberName(o => o.ImmTot)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.ImmTot)] = value;
            }
        }

        /// <summary>
        /// Reading this before it has been assigned throws KeyNotFoundException, like every other
        /// string property, so report code must set it even when it has no value to show.
        /// </summary>
        public string RevPaybl
        {
            get
            {
                return this[this.GetMemberName(o => o.RevPaybl)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.RevPaybl)] = value;
            }
        }

        /// <summary>
        /// Follows the same key pattern. Assigning null here and later reading it throws
        /// NullReferenceException, so an empty string is the value that can be read back when there
        /// is nothing to print.
        /// </summary>
        public string Footer
        {
            get
            {
                return this[this.GetMemberName(o => o.Footer)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.Footer)] = value;
            }
        }

        /// <summary>
        /// Last of the string properties. A new property added to this class needs its own lambda
        /// in both accessors, or it will share another property's dictionary entry.
        /// </summary>
        public string PrintReference
        {
            get
            {
                // Like every getter in this class, this does a single dictionary lookup and a
                // ToString call, with no caching. A value changed through the raw indexer is seen
                // on the next read.
                return this[this.GetMemberName(o => o.PrintReference)].ToString();
            }
            set
            {
                this[this.GetMemberName(o => o.PrintReference)] = value;
            }
        }
    }
}
