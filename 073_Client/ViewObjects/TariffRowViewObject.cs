using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    /// <summary>
    /// This class is used to populate the TariffRepeater control in the FullTariff module
    /// It wraps the ITariffBrowserRow object so that we can provide FootNoteCount for databinding purposes
    /// </summary>
    public class TariffRowViewObject : INotifyPropertyChanged
    {
        private ITariffBrowserRow m_Row;
        private string m_SearchTerm;

        /// <summary>
        /// The first 8 characters of the commodity code.
        /// </summary>
        public string CommodityCode1To8
        {
            get
            {
                if (string.IsNullOrEmpty(m_Row.CommodityCode))
                    return string.Empty;

                return m_Row.CommodityCode.Substring(0, 8);
            }
        }

        /// <summary>
        /// The last 2 digits of the Commodity code. Used for displaying as a different font to distinguish it as a statistical code.
        /// </summary>
        public string CommodityCode9To10
        {
            get
            {
                if (string.IsNullOrEmpty(m_Row.CommodityCode))
                    return string.Empty;

                if (m_Row.CommodityCode.Length < 10)
                    return string.Empty;

                return m_Row.CommodityCode.Substring(8, 2);
            }
        }

        /// <summary>
        /// The description of the node, will be decorated with a * if there any any footnotes.
        /// </summary>
        public string Description => GetDescription();

        /// <summary>
        /// The desription of any special provisions.
        /// </summary>
        public string Provisions => m_Row.SpecificProvisions;

        /// <summary>
        /// Any units that will be available to the user.
        /// </summary>
        public string Units => MakeUnits();

        /// <summary>
        /// The Full Rate of the tariff
        /// </summary>
        public string FullRate => m_Row.FullRate;

        /// <summary>
        /// The Value Added Tax
        /// </summary>
        public string ValueAddedTax => m_Row.ValueAddedTax;

        /// <summary>
        /// Any preferential rates that apply for this Commodity Line.
        /// </summary>
        public string PreferentialRates => m_Row.PreferentialRates;
        
        /// <summary>
        /// The display level for indentation.
        /// </summary>
        public int Level => m_Row.DisplayLevel;

        /// <summary>
        /// Whether this row has a commoditycode or not.
        /// </summary>
        public bool CommodityCodeExists => !string.IsNullOrEmpty(m_Row.CommodityCode);

        public int FootNoteCount => m_Row.FootNoteCount;

        public ITariffBrowserRow TariffRow => m_Row;

        /// <summary>
        /// Used by the Description to highlight any segments in Italics when they are converted.
        /// </summary>
        public string SearchTerm
        {
            get
            {
                return m_SearchTerm;
            }
            set
            {
                m_SearchTerm = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Description));
            }
        }

        /// <summary>
        /// Used to determine which CommodityCode section will display in italics.
        /// </summary>
        public bool DisplayDescriptionItalic
        {
            get
            {
                return !string.IsNullOrEmpty(CommodityCode9To10) && CommodityCode9To10 != "00";
            }
        }

        public TariffRowViewObject(ITariffBrowserRow row)
        {
            m_Row = row;
        }

        public override string ToString()
        {
            return string.Format("CommodityCode: {6}, Desc: {0}, Units: {1}, FullRate: {2}, VAT: {3}, PrefRates: {4}, Level: {5} ", m_Row.Text, Units, FullRate, ValueAddedTax,
                                 PreferentialRates, Level, m_Row.CommodityCode);
        }

        /// <summary>
        /// Assembles the description with any footnote markers and highlighter tokens.
        /// </summary>
        /// <returns></returns>
        private string GetDescription()
        {
            if (string.IsNullOrEmpty(SearchTerm))
            {
                if (FootNoteCount > 0)
                {
                    return m_Row.Text + " *";
                }
                else
                {
                    return m_Row.Text;
                }
            }

            var str = new StringBuilder();
            var matches = Regex.Matches(m_Row.Text, SearchTerm, RegexOptions.IgnoreCase);

            if (matches.Count > 0)
            {
                var lastOffset = 0;
                foreach (Match match in matches)
                {
                    // Add description up until the match start
                    str.Append(m_Row.Text.Substring(lastOffset, match.Index - lastOffset));
                    str.Append("|~S~|");
                    str.Append(m_Row.Text.Substring(match.Index, match.Length));
                    str.Append("|~E~|");
                    lastOffset = match.Index + match.Length;
                }

                // and the remainder
                str.Append(m_Row.Text.Substring(lastOffset));
            }
            else
            {
                str.Append(m_Row.Text);
            }

            if(FootNoteCount > 0)
            {
                str.Append(" *");
            }
            return str.ToString();
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private string MakeUnits()
        {
            var count = 1;

            var builder = new StringBuilder();

            foreach (var unit in m_Row.Units)
            {
                builder.Append($"{count}. {unit}");
                builder.Append(System.Environment.NewLine);
                count++;

            }
            return builder.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
