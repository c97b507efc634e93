/*
 * Turns property values into EDIFACT segment text for a CUSDEC declaration. Each class stores
 * field values through its properties, and some of those properties escape the text on assignment
 * using the injected IEdiCharacterSet. BuildSegment then checks the property attributes with
 * PropertyValidator. It joins a segment tag and the values, putting IS3 between elements, IS1
 * between components and IS4 at the end of the segment. Several builders leave out trailing empty
 * positions by testing whether any later field is set, and some return an empty string when
 * nothing is set so that no segment is written. Constructors are internal, so only code in the
 * same assembly creates these segments and supplies their fixed codes.
 */
using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{

    [Serializable]
    public class CusdecDmsTradersReferenceSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Holds the escaped form written by the setter. Unlike the other Reference properties
        /// here, the getter hands back this stored form unchanged.
        /// </summary>
        private string m_Reference;

        /// <summary>
        /// Allows at most 21 characters. The regex lists the characters that are allowed in the
        /// text.
        /// </summary>
        [ValidStringLength(0, 21)]
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        public string Reference
        {
            get { return m_Reference; }
            set { m_Reference = CharacterSet.EscapeString(value); }
        }

        internal CusdecDmsTradersReferenceSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            // Validation runs before the empty check, so the attributes are applied even when no
            // reference is set.
            PropertyValidator.Validate(this);
            // An empty reference still produces a segment: only the tag and the terminator, "DMS"
            // + IS4.
            if (String.IsNullOrEmpty(m_Reference))
            {
                return "DMS" + CharacterSet.IS4;
            }
            // Trimming happens at build time, after escaping. For example, " AB1 " is written as
            // "DMS" + IS3 + "AB1" + IS4.
            return "DMS" + CharacterSet.IS3 + m_Reference.Trim() + CharacterSet.IS4;
        }
    }

    [Serializable]
    public class CusdecDocDocumentSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Fixed when the segment is created and written as the first component of the first
        /// element.
        /// </summary>
        private readonly string m_DocumentNameCode;

        private string m_Code;
        private string m_Reference;
        private string m_Status;
        private string m_Reason;
        private string m_Language;
        private string m_Part;
        private string m_Quantity;

        [ValidRegex("^[A-Za-z0-9]{4}$")]
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        [ValidStringLength(0, 35)]
        public string Reference
        {
            // The getter unescapes, so callers read back the text they assigned, while the field
            // keeps the escaped form that is written out.
            get { return CharacterSet.UnescapeString(m_Reference); }
            set { m_Reference = CharacterSet.EscapeString(value); }
        }

        [ValidRegex("^[A-Za-z0-9][A-Za-z0-9]$", true)]
        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        [ValidStringLength(0, 70, true)]
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        public string Reason
        {
            get { return CharacterSet.UnescapeString(m_Reason); }
            set { m_Reason = CharacterSet.EscapeString(value); }
        }

        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        [ValidRegex("^[A-Za-z0-9]{1,5}$", true)]
        public string Part
        {
            get { return m_Part; }
            // Part is trimmed on assignment. Null and empty values are stored as given.
            set { m_Part = String.IsNullOrEmpty(value) ? value : value.Trim(); }
        }

        /// <summary>
        /// Allows up to 11 integer digits and up to three decimals, for example "12.5" or
        /// "100.125".
        /// </summary>
        [ValidRegex("^[0-9]{1,11}(\\.[0-9][0-9]?[0-9]?)?$", true)]
        public string Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        internal CusdecDocDocumentSegment(IEdiCharacterSet characterSet, string documentNameCode)
            : base(characterSet)
        {
            m_DocumentNameCode = documentNameCode;
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // The three IS1 leave components two and three empty, which puts Code in the fourth
            // component of the first element.
            var buf = new System.Text.StringBuilder("DOC" +
                                                    CharacterSet.IS3 +
                                                    m_DocumentNameCode +
                                                    CharacterSet.IS1 +
                                                    CharacterSet.IS1 +
                                                    CharacterSet.IS1 +
                                                    m_Code);
            // Each optional component is written when it or any later one is set, so trailing
            // empty positions are dropped but inner empty ones keep their place. For example, with
            // only Language set, the tail is IS3, IS1, IS1, IS1, the language, then IS4.
            if (!String.IsNullOrEmpty(m_Reference) ||
                !String.IsNullOrEmpty(m_Status) ||
                !String.IsNullOrEmpty(m_Reason) ||
                !String.IsNullOrEmpty(m_Language) ||
                !string.IsNullOrEmpty(m_Part))
            {
                buf.Append(CharacterSet.IS3 +
                           m_Reference);
            }
            if (!String.IsNullOrEmpty(m_Status) ||
                !String.IsNullOrEmpty(m_Reason) ||
                !String.IsNullOrEmpty(m_Language) ||
                !string.IsNullOrEmpty(m_Part))
            {
                buf.Append(CharacterSet.IS1 +
                           m_Status);
            }
            if (!String.IsNullOrEmpty(m_Reason) ||
                !String.IsNullOrEmpty(m_Language) ||
                !string.IsNullOrEmpty(m_Part))
            {
                buf.Append(CharacterSet.IS1 +
                           m_Reason);
            }
            if (!String.IsNullOrEmpty(m_Language) ||
                !string.IsNullOrEmpty(m_Part))
            {
                buf.Append(CharacterSet.IS1 +
                           m_Language);
            }
            if (!string.IsNullOrEmpty(m_Part))
            {
                buf.Append(CharacterSet.IS1 +
                           m_Part);
            }
            buf.Append(CharacterSet.IS4);
            // Quantity is not part of the DOC segment. When it is set, a separate DTM segment with
            // qualifier "ZZZ" follows the DOC terminator, so the returned string then holds two
            // segments.
            if (!String.IsNullOrEmpty(m_Quantity))
            {
                buf.Append("DTM" +
                           CharacterSet.IS3 +
                           "ZZZ" +
                           CharacterSet.IS1 +
                           m_Quantity +
                           CharacterSet.IS4);
            }
            return buf.ToString();
        }
    }

    [Serializable]
    public class CusdecCstCustomsTypeSegment : AbstractSegmentBase
    {
        private string m_DeclarationType;
        private string m_DeclarantRepresentation;

        [ValidRegex("^[A-Za-z]{3}$")]
        public string DeclarationType
        {
            get { return m_DeclarationType; }
            set { m_DeclarationType = value; }
        }

        public string DeclarantRepresentation
        {
            get { return m_DeclarantRepresentation; }
            set
            {
                // Only null, empty, "1", "2" or "3" are accepted. Any other value throws at
                // assignment, before BuildSegment is ever called.
                if (!string.IsNullOrEmpty(value) && value != "1" && value != "2"
                    && value != "3")
                {
                    throw new CYRETIX.Common.InvalidPropertyValueException(
                        String.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            Properties.Resources.XCannotAssignedToPropertyY,
                            value,
                            "CusdecCstCustomsTypeSegment.DeclarantRepresentation"));
                }
                m_DeclarantRepresentation = value;
            }
        }

        internal CusdecCstCustomsTypeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // The two IS3 leave the first element empty and place DeclarationType in the second
            // element. DeclarantRepresentation becomes a third element only when it is set.
            var retVal = "CST" +
                         CharacterSet.IS3 +
                         CharacterSet.IS3 +
                         m_DeclarationType;
            if (!String.IsNullOrEmpty(m_DeclarantRepresentation))
            {
                retVal += CharacterSet.IS3 + m_DeclarantRepresentation;
            }
            retVal += CharacterSet.IS4;
            return retVal;
        }
    }

    [Serializable]
    public class CusdecDocPreviousDocumentSegment : AbstractSegmentBase
    {
        private string m_DocumentType;
        private string m_Reference;
        private string m_Class;

        [ValidRegex("^[A-Za-z0-9]{1,6}$")]
        public string DocumentType
        {
            get { return m_DocumentType; }
            set { m_DocumentType = value; }
        }

        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 35, true)]
        public string Reference
        {
            get { return CharacterSet.UnescapeString(m_Reference); }
            set { m_Reference = CharacterSet.EscapeString(value); }
        }

        [ValidRegex("^[a-zA-Z]$", true)]
        public string Class
        {
            get { return m_Class; }
            set { m_Class = value; }
        }

        internal CusdecDocPreviousDocumentSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // Starts with the fixed code "998" and two empty components. When none of the fields
            // are set, the output ends with the two IS1 and then IS4.
            var buf = new System.Text.StringBuilder("DOC" +
                                                    CharacterSet.IS3 +
                                                    "998" +
                                                    CharacterSet.IS1 +
                                                    CharacterSet.IS1);
            // DocumentType is written as the fourth component when it or any later field is set,
            // so an empty type still keeps its position ahead of Reference or Class.
            if (!String.IsNullOrEmpty(m_DocumentType) ||
                !String.IsNullOrEmpty(m_Reference) ||
                !String.IsNullOrEmpty(m_Class))
            {
                buf.Append(CharacterSet.IS1 +
                           m_DocumentType);
            }
            if (!String.IsNullOrEmpty(m_Reference) ||
                !String.IsNullOrEmpty(m_Class))
            {
                // Reference opens a new element and is written when it or Class is set.
                buf.Append(CharacterSet.IS3 +
                           m_Reference);
            }
            if (!String.IsNullOrEmpty(m_Class))
            {
                // The five IS1 leave components two to five empty, so Class lands in the sixth
                // component of the reference element.
                buf.Append(CharacterSet.IS1 +
                           CharacterSet.IS1 +
                           CharacterSet.IS1 +
                           CharacterSet.IS1 +
                           CharacterSet.IS1 +
                           m_Class);
            }
            buf.Append(CharacterSet.IS4);
            return buf.ToString();
        }
    }

    [Serializable]
    public class DtmDateTimeSegment : AbstractSegmentBase
    {
        private string m_DateTime;

        private readonly string m_FunctionCode;
        private readonly string m_FormatCode;

        /// <summary>
        /// Allows twelve digits in the order year, month, day, hour and minute, for example
        /// "200412311530". The year must have 0 as its second digit and 0 to 5 as its third, the
        /// hour runs 00 to 23 and the minute 00 to 59.
        /// </summary>
        [ValidRegex("^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))([0-1][0-9]|2[0-3])[0-5][0-9]$")]
        public string DateTime
        {
            get { return m_DateTime; }
            set
            {
                // The same pattern is checked on assignment, so a bad value throws at once. Null
                // or empty is stored without a check and leads BuildSegment to return an empty
                // string.
                if (!String.IsNullOrEmpty(value))
                {
                    RegexLibrary.AssertValid(
                        @"^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))([0-1][0-9]|2[0-3])[0-5][0-9]$",
                        value,
                        String.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            Properties.Resources.XCannotAssignedToPropertyY,
                            value,
                            "DtmSegment.DateTime"));
                }
                m_DateTime = value;
            }
        }

        internal DtmDateTimeSegment(IEdiCharacterSet characterSet, string functionCode, string formatCode)
            : base(characterSet)
        {
            m_FunctionCode = functionCode;
            m_FormatCode = formatCode;
        }

        public override string BuildSegment()
        {
            // The empty check comes before validation, so an unset DateTime produces no segment
            // and skips the attribute check entirely.
            if (String.IsNullOrEmpty(m_DateTime))
            {
                return String.Empty;
            }
            PropertyValidator.Validate(this);
            // Produces "DTM" + IS3 + function code + IS1 + date time + IS1 + format code + IS4.
            // Both codes are the values passed to the constructor.
            var buf = new System.Text.StringBuilder("DTM");
            buf.Append(CharacterSet.IS3);
            buf.Append(m_FunctionCode);
            buf.Append(CharacterSet.IS1);
            buf.Append(m_DateTime);
            buf.Append(CharacterSet.IS1);
            buf.Append(m_FormatCode);
            buf.Append(CharacterSet.IS4);
            return buf.ToString();
        }
    }

    [Serializable]
    public class CusdecGeiFreightApportionmentSegment : AbstractSegmentBase
    {
        private string m_Code;
        [ValidRegex("^[0-9]$", true)]
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        internal CusdecGeiFreightApportionmentSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            // Validation runs first here, so an invalid Code throws even though an empty Code
            // would otherwise just give an empty result.
            PropertyValidator.Validate(this);
            if (String.IsNullOrEmpty(m_Code))
            {
                return String.Empty;
            }
            // The code becomes the first component of the second element, followed by the "FA"
            // qualifier and "109".
            return "GEI" + CharacterSet.IS3 +
                   "5" + CharacterSet.IS3 + m_Code + CharacterSet.IS1 +
                   "FA" + CharacterSet.IS1 +
                   "109" + CharacterSet.IS4;
        }
    }

    [Serializable]
    public class CusdecGeiProcessingInstructionSegment : AbstractSegmentBase
    {
        private string m_Instruction;
        /// <summary>
        /// Allows exactly three letters or digits. Anything shorter or longer fails validation in
        /// BuildSegment.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{3}$", true)]
        public string Instruction
        {
            get { return m_Instruction;}

            set { m_Instruction = value; }
        }

        internal CusdecGeiProcessingInstructionSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            if (String.IsNullOrEmpty(m_Instruction))
            {
                return String.Empty;
            }
            // Same layout as the freight apportionment GEI, but with the "PI" qualifier.
            return "GEI" + CharacterSet.IS3 +
                   "5" + CharacterSet.IS3 + m_Instruction + CharacterSet.IS1 +
                   "PI" + CharacterSet.IS1 +
                   "109" + CharacterSet.IS4;
        }
    }

    [Serializable]
    public class CusdecGeiValuationAdjustmentSegment : AbstractSegmentBase
    {
        private string m_Code;
        private string m_Pecentage;
        /// <summary>
        /// Allows up to three integer digits with up to two decimals, for example "12.50".
        /// </summary>
        [ValidRegex("^[0-9]{1,3}(\\.[0-9][0-9]?)?$", true)]
        public string Percentage
        {
            get { return m_Pecentage;}

            set { m_Pecentage = value; }
        }

        [ValidRegex("^[A-Za-z0-9]$", true)]
        public string Code
        {
            get { return m_Code; }

            set { m_Code = value; }
        }

        internal CusdecGeiValuationAdjustmentSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // A segment is written when either value is set. With only Percentage set, the GEI is
            // still emitted, with an empty code before the "VA" qualifier.
            if (String.IsNullOrEmpty(m_Code) && String.IsNullOrEmpty(m_Pecentage))
            {
                return String.Empty;
            }
            var retVal = "GEI" + CharacterSet.IS3 +
                         "2" + CharacterSet.IS3 + m_Code + CharacterSet.IS1 +
                         "VA" + CharacterSet.IS1 +
                         "109" + CharacterSet.IS4;
            if (!String.IsNullOrEmpty(m_Pecentage))
            {
                // Percentage goes into a separate PCD segment with qualifier "9", appended after
                // the GEI terminator.
                retVal += "PCD" + CharacterSet.IS3 + "9" + CharacterSet.IS1 +
                          m_Pecentage + CharacterSet.IS4;
            }
            return retVal;
        }
    }

    [Serializable]
    public class CusdecGeiValuationMethodSegment : AbstractSegmentBase
    {
        private string m_Code;
        /// <summary>
        /// Only a single digit is accepted.
        /// </summary>
        [ValidRegex("^[0-9]$", true)]
        public string Code
        {
            get { return m_Code;}

            set { m_Code = value; }
        }

        internal CusdecGeiValuationMethodSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            if (string.IsNullOrEmpty(m_Code))
            {
                return string.Empty;
            }
            // Uses "2" as the first element, like the valuation adjustment GEI, but with the "VM"
            // qualifier and no PCD segment after it.
            return "GEI" + CharacterSet.IS3 +
                   "2" + CharacterSet.IS3 + m_Code + CharacterSet.IS1 +
                   "VM" + CharacterSet.IS1 +
                   "109" + CharacterSet.IS4;
        }
    }
}
