using System;
using CYRETIX.Sequoia.Common;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaMoaMonetaryAmountSegment : AbstractSegmentBase
    {
        //c516
        private string m_MonetaryFunctionQualifier; //5007
        private string m_MonetaryTypeQualifier;
        private string m_MonetaryAmount;
        private string m_CurrencyCode;
        private string m_CurrencyQualifier;

        #region Properties
        /// <summary>
        /// Gets the monetary function qualifier (Section D - Customs 5007 Data Element)
        /// </summary>
        public string MonetaryFunctionQualifier
        {
            get { return m_MonetaryFunctionQualifier; }
        }

        /// <summary>
        /// Gets the Monetary Type Qualifier (Section C - Customs 5025 Data Element)
        /// </summary>
        public string MonetaryTypeQualifier
        {
            get { return m_MonetaryTypeQualifier; }
        }

        /// <summary>
        /// Gets the monetary amount. Monetary amount for the monetary amount type
        /// in Section D - Customs 5025 Data Element
        /// </summary>
        public string MonetaryAmount
        {
            get { return m_MonetaryAmount; }
        }

        /// <summary>
        /// Gets the currency code (Corresponding part to the Monetary amount -
        /// MonetaryAmount)
        /// </summary>
        public string CurrencyCode
        {
            get { return m_CurrencyCode; }
        }

        /// <summary>
        /// Gets the currency qualifier (Section D -6345 Data Element - Currency Qualifier)
        /// </summary>
        public string CurrencyQualifier
        {
            get { return m_CurrencyQualifier; }
        }

        #endregion Properties


        internal CukFsaMoaMonetaryAmountSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }


        /// <summary>
        /// Parses the given string to a Monetary Amount segment.
        /// </summary>
        /// <exception cref="EdiMessageException">If the segment string is null or empty or not in the
        /// correct format.</exception>
        /// <param name="segment">The MOA string to be parsed.</param>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitSegmentExact(segment.Array[segment.Offset], CharacterSet, 3);

            ParseMonetaryQualifier(elements);

            ParseMonetaryDetails(elements);
        }

        private void ParseMonetaryDetails(string[] elements)
        {
            if (string.IsNullOrEmpty(elements[2]))
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.XComponentIsInvalidForYSegment, CukFsaConstants.MoaComponentC516, CukFsaConstants.MoaSegment));
            }
            string[] components = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 4);
            
            if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]) ||
                string.IsNullOrEmpty(components[2]) || string.IsNullOrEmpty(components[3]))
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.XComponentIsInvalidForYSegment, CukFsaConstants.MoaComponentC516, CukFsaConstants.MoaSegment));

            }
            m_MonetaryTypeQualifier = components[0];
            m_MonetaryAmount = components[1];
            m_CurrencyCode = components[2];
            m_CurrencyQualifier = components[3];
        }

    

        private void ParseMonetaryQualifier(string[] elements)
        {
            if (string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.XComponentIsInvalidForYSegment, CukFsaConstants.MoaComponent5007, CukFsaConstants.MoaSegment));
            }
            m_MonetaryFunctionQualifier = elements[1];
        }
    }
}
