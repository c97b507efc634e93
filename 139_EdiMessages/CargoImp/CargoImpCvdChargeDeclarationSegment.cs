/*
 * Holds the fields of a CargoIMP CVD charge declaration and turns them into one slash-separated
 * line. The properties store values exactly as given, and regex attributes on them describe the
 * accepted formats. BuildLine first passes the object to PropertyValidator.Validate, then checks
 * that the two payment indicators are set together, then joins the fields in a fixed order.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoIMP CVD charge declaration segment.
    /// </summary>
    [Serializable()]
    public class CargoImpCvdChargeDeclarationSegment : ICargoImpSegment
    {
        private string m_CurrencyCode;
        /// <summary>
        /// Exactly three ASCII letters. The setter does no case conversion, so lowercase codes pass
        /// the pattern and are emitted unchanged.
        /// </summary>
        [ValidRegexAttribute("^[A-Za-z]{3}$")]
        public string CurrencyCode
        {
            get { return m_CurrencyCode; }
            set 
            {
                m_CurrencyCode = value ;
            }
        }

        private string m_ChargeCode;
        [ValidRegexAttribute("^[a-zA-Z]{2}$", true)]
        public string ChargeCode
        {
            get { return m_ChargeCode; }
            set { m_ChargeCode = value; }
        }

        private string m_WeightValuationPaymentIndicator;
        [ValidRegexAttribute("^[a-zA-Z]$", true)]
        public string WeightValuationPaymentIndicator
        {
            get { return m_WeightValuationPaymentIndicator; }
            set { m_WeightValuationPaymentIndicator = value; }
        }

        private string m_OtherChargePaymentIndicator;
        [ValidRegexAttribute("^[a-zA-Z]$", true)]
        public string OtherChargePaymentIndicator
        {
            get { return m_OtherChargePaymentIndicator; }
            set { m_OtherChargePaymentIndicator = value; }
        }

        private string m_CarriageValue;
        /// <summary>
        /// Each alternative is anchored on its own, so the whole value must match one form. The
        /// forms are a plain integer of up to 12 digits, a number with one dot and one to three
        /// decimals whose integer part shrinks as decimals grow, or the literal NVD. Signs, commas
        /// and spaces never match.
        /// </summary>
        [ValidRegexAttribute("(^[0-9]{1,8}[\\.]{1}[0-9]{3}$)|" +         // up to 99 999 999.999
                             "(^[0-9]{1,9}[\\.]{1}[0-9]{2}$)|" +         // up to 999 999 999.99
                             "(^[0-9]{1,10}[\\.]{1}[0-9]{1}$)|" +        // up to 9 999 999 999.9
                             "(^[0-9]{1,12}$)|" +
                             "(^NVD$)")]                                // up to 999 999 999 999
        public string CarriageValue
        {
            get { return m_CarriageValue; }
            set { m_CarriageValue = value; }
        }

        private string m_CustomsValue;
        /// <summary>
        /// Same numeric forms as the carriage value, with NCV as the only non-numeric token.
        /// </summary>
        [ValidRegexAttribute("(^[0-9]{1,8}[\\.]{1}[0-9]{3}$)|" +         // up to 99 999 999.999
                             "(^[0-9]{1,9}[\\.]{1}[0-9]{2}$)|" +         // up to 999 999 999.99
                             "(^[0-9]{1,10}[\\.]{1}[0-9]{1}$)|" +        // up to 9 999 999 999.9
                             "(^[0-9]{1,12}$)|" + 
                             "(^NCV$)")]                                // up to 999 999 999 999
        public string CustomsValue
        {
            get { return m_CustomsValue; }
            set { m_CustomsValue = value; }
        }

        private string m_InsuranceValue;
        /// <summary>
        /// Same numeric forms again, with XXX as the only non-numeric token.
        /// </summary>
        [ValidRegexAttribute("(^[0-9]{1,8}[\\.]{1}[0-9]{3}$)|" +         // up to 99 999 999.999
                             "(^[0-9]{1,9}[\\.]{1}[0-9]{2}$)|" +         // up to 999 999 999.99
                             "(^[0-9]{1,10}[\\.]{1}[0-9]{1}$)|" +        // up to 9 999 999 999.9
                             "(^[0-9]{1,12}$)|" +                        // up to 999 999 999 999
                             "(^XXX$)")]                                 // NIL
        public string InsuranceValue
        {
            get { return m_InsuranceValue; }
            set { m_InsuranceValue = value; }
        }

        /// <summary>
        /// Internal, so instances can only be created inside this assembly.
        /// </summary>
        internal CargoImpCvdChargeDeclarationSegment()
        {
        }
        
        public void ParseLine(string lineToParse)
        {
            throw new NotImplementedException();
        }

        public virtual string BuildLine()
        {
            // Runs before the indicator check, so anything it rejects is reported first.
            PropertyValidator.Validate(this);

            // Throws when exactly one of the indicators is null or empty. For example, P with an
            // empty partner fails, while P with C, or both empty, passes.
            if ((string.IsNullOrEmpty(m_OtherChargePaymentIndicator) != string.IsNullOrEmpty(m_WeightValuationPaymentIndicator)))
            {
                throw new InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture, Resources.InsufficientDataToBuildMessageX, string.Empty));
            }
            
            // Fields appear in a fixed order, and the two indicators are written with no slash
            // between them. Null fields concatenate as empty text. For example, USD, PP, P, P,
            // NVD, NCV, XXX gives CVD/USD/PP/PP/NVD/NCV/XXX followed by Environment.NewLine.
            return "CVD/" + 
                m_CurrencyCode + "/" +         
                m_ChargeCode + "/" +
                m_WeightValuationPaymentIndicator + 
                m_OtherChargePaymentIndicator + "/" +
                m_CarriageValue + "/" +                 
                m_CustomsValue + "/" +
                m_InsuranceValue + Environment.NewLine;
        }
    }
}
