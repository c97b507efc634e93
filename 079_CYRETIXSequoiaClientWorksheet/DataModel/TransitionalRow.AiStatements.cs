/*
 * Extends the partial TransitionalRow with string slots: five numbered code and text pairs, and
 * class, type and reference fields for numbered previous documents. Every property is an
 * auto-property tagged with ImplementPropertyChanged. No shown line raises PropertyChanged, so
 * change notification depends on what that attribute applies.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public partial class TransitionalRow : INotifyPropertyChanged
    {
        /// <summary>
        /// The first pair has no number suffix and later pairs run 2 to 5, so code that picks a
        /// pair by number must map 1 to the unsuffixed names.
        /// </summary>
        [ImplementPropertyChanged]
        public string AiStatementCode { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementText { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementCode2 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementText2 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementCode3 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementText3 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementCode4 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementText4 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementCode5 { get; set; }

        [ImplementPropertyChanged]
        public string AiStatementText5 { get; set; }

        /// <summary>
        /// Each previous-document slot groups its strings by number, and like every property here
        /// they stay null until set.
        /// </summary>
        [ImplementPropertyChanged]
        public string PreviousDocument1Class { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument1Type { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument1Reference { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument2Class { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument2Type { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument2Reference { get; set; }

        [ImplementPropertyChanged]
        public string PreviousDocument3Class { get; set; }
    }
}
