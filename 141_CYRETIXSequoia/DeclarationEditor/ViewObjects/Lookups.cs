/*
 * Holds seven small lookup records that pair a code with a description for display in pickers and
 * lists. Each one is filled in only through its constructor, then exposes a display property that
 * formats the pair as "code - description". Its ToString override returns that same text, so
 * controls that fall back to ToString show the same label as those bound to the display property.
 * Two records use an int code and the rest use a string code. None of them raises change
 * notifications, so later edits to Code or Description are not pushed to bound views.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    public class SpecificCircumstancesViewObject
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string SpecificCircumstancesDisplayValue
        {
            // Built on each read, so it always reflects the current Code and Description. Code
            // "X1" with Description "Sample" gives "X1 - Sample". A null Description gives "X1 -
            // ", since string.Format writes null as empty.
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        /// <summary>
        /// Assigns both values as given; neither is checked, so null is accepted for either one.
        /// </summary>
        public SpecificCircumstancesViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Returns the display text, so a combo box without a display member still shows "code -
        /// description".
        /// </summary>
        public override string ToString()
        {
            return SpecificCircumstancesDisplayValue;
        }
    }

    public class BorderTransportModeViewObject
    {
        public int Code { get; set; }

        public string Description { get; set; }

        public string TransportModeDisplayValue
        {
            // The int code is formatted with the current culture's default number format. Code 3
            // with Description "Sample" gives "3 - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public BorderTransportModeViewObject(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public override string ToString()
        {
            return TransportModeDisplayValue;
        }
    }

    public class TransportDocumentTypeViewObject
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string TransportDocumentDisplayValue
        {
            // Uses the same "code - description" pattern; Code null with Description "Sample"
            // gives " - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public TransportDocumentTypeViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public override string ToString()
        {
            return TransportDocumentDisplayValue;
        }
    }

    public class TypeOfIdentificationOfMeansOfTransportViewObject
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string TypeOfIdentificationDisplayValue
        {
            // Recomputed on every access; nothing is cached.
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public TypeOfIdentificationOfMeansOfTransportViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public override string ToString()
        {
            return TypeOfIdentificationDisplayValue;
        }
    }

    public class TypeOfMeansOfTransportViewObject
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string TypeOfMeansOfTransportDisplayValue
        {
            // Same format as the other lookups; setting Code after construction changes this text
            // on the next read.
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public TypeOfMeansOfTransportViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public override string ToString()
        {
            return TypeOfMeansOfTransportDisplayValue;
        }
    }
    public class TransportChargesMethodOfPaymentViewObject
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string TransportChargesMethodOfPaymentDisplayValue
        {
            // Combines the code and description in the same pattern as the other records, for
            // example "X1 - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public TransportChargesMethodOfPaymentViewObject(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public override string ToString()
        {
            return TransportChargesMethodOfPaymentDisplayValue;
        }
    }

    public class RepresentationStatusCodeViewObject
    {
        public int Code { get; set; }

        public string Description { get; set; }

        public string RepresentationStatusCodeDisplayValue
        {
            // The int Code defaults to 0 only if it is assigned that way; the constructor always
            // sets it, so Code 0 with Description "Sample" shows as "0 - Sample".
            get { return string.Format("{0} - {1}", Code, Description); }
        }

        public RepresentationStatusCodeViewObject(int code, string description)
        {
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Gives the same label as the display property, so sorting or searching on ToString
        /// matches what users see.
        /// </summary>
        public override string ToString()
        {
            return RepresentationStatusCodeDisplayValue;
        }
    }
}
