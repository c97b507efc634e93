/*
 * Parses one amendment group, made of an ERP segment and any MEA and FTX segments that follow it.
 * ERP supplies the amendment label. MEA supplies an old and new pair chosen by its qualifier, and
 * FTX supplies old and new text. Other tags are ignored, and the group is rejected only when it
 * has no ERP.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
    [Serializable]
    public class UkcresErpSegment : AbstractSegmentBase
    {
        private string m_AmendmentLabel;
        /// <summary>
        /// The numeric fields stay 0 when their MEA is absent or the component is blank; the string
        /// fields stay null until their segment is seen.
        /// </summary>
        private double m_OldValue;
        private double m_NewValue;
        private double m_OldQuantity;
        private double m_NewQuantity;
        private string m_OldInteger;
        private string m_NewInteger;
        private string m_OldCharacters;
        private string m_NewCharacters;
        public string AmendmentLabel
        {
            get { return m_AmendmentLabel; }
        }

        public double OldValue
        {
            get { return m_OldValue; }
        }

        public double NewValue
        {
            get { return m_NewValue; }
        }

        public double OldQuantity
        {
            get { return m_OldQuantity; }
        }

        public double NewQuantity
        {
            get { return m_NewQuantity; }
        }

        public string OldInteger
        {
            get { return m_OldInteger; }
        }

        public string NewInteger
        {
            get { return m_NewInteger; }
        }

        public string OldCharacters
        {
            get { return m_OldCharacters; }
        }

        public string NewCharacters
        {
            get { return m_NewCharacters; }
        }


        #region Constructor

        internal UkcresErpSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion


        #region Public Methods

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The group text is broken into single segments, and each helper re-splits its own
            // piece.
            string[] segments = EdiSplitter.SplitMessage(segment, CharacterSet);

            bool invalid = true;

            foreach (string s in segments)
            {
                // A piece under three characters makes Substring throw.
                string code = s.Substring(0, 3);
                // There is no default case, so unknown tags are skipped here, whereas
                // UkcresCstSegment throws on them.
                switch (code)
                {
                    case "ERP":
                        invalid = false;
                        // If the group held more than one ERP, the label from the last one would
                        // be kept.
                        m_AmendmentLabel = GetAmendmentLabel(s);
                        break;
                    case "MEA":
                        GetMeaSegmentData(s);
                        break;
                    case "FTX":
                        GetFtxSegmentData(s);
                        break;
                }
            }

            if (invalid)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void GetFtxSegmentData(string segment)
        {
            // FTX is split into exactly five elements; the fifth element's first component is the
            // old text and its second the new text, and either is empty when missing.
            string[] ftx = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);
            string[] components = EdiSplitter.SplitElement(ftx[4], CharacterSet);

            m_OldCharacters = GetComponentStringValue(components, 0);
            m_NewCharacters = GetComponentStringValue(components, 1);
        }

        private void GetMeaSegmentData(string segment)
        {
            string[] mea = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);
            string[] components = EdiSplitter.SplitElement(mea[3], CharacterSet);

            // The MEA qualifier picks the field pair, and components 2 and 3 of the fourth element
            // hold the old and new values. SV and WT are parsed as doubles, CT is kept as text,
            // and any other qualifier throws.
            switch (mea[1].Trim())
            {
                case "SV":
                    m_OldValue = GetComponentDoubleValue(components, 2);
                    m_NewValue = GetComponentDoubleValue(components, 3);
                    break;
                case "WT":
                    m_OldQuantity = GetComponentDoubleValue(components, 2);
                    m_NewQuantity = GetComponentDoubleValue(components, 3);
                    break;

                case "CT":
                    m_OldInteger = GetComponentStringValue(components, 2);
                    m_NewInteger = GetComponentStringValue(components, 3);
                    break;

                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private static double GetComponentDoubleValue(string[] components, int componentIndex)
        {
            if (components.Length <= componentIndex || components[componentIndex] == null || string.IsNullOrEmpty(components[componentIndex].Trim()))
            {
                return 0;
            }

            return Convert.ToDouble(components[componentIndex].Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A missing or null component gives an empty string; any other component is returned
        /// trimmed, so a blank one is also empty.
        /// </summary>
        private static string GetComponentStringValue(string[] components, int componentIndex)
        {
            if (components.Length <= componentIndex || components[componentIndex] == null)
            {
                return string.Empty;
            }

            return components[componentIndex].Trim();
        }

        /// <summary>
        /// ERP is split into exactly two elements and its composite into exactly two components;
        /// the trimmed second component is the label.
        /// </summary>
        private string GetAmendmentLabel(string segment)
        {
            string[] erp = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] components = EdiSplitter.SplitElementExact(erp[1], CharacterSet, 2);

            return components[1].Trim();
        }

        #endregion
    }
}
