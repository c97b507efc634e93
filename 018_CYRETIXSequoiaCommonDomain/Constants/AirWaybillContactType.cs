namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class AirWaybillContactType
    {
        // these are the KeyValues for the AirWaybillContactTypes in the KeyValue collection.
        // UK Common Clarifications - request 2135: Customer Contacts
        // case 7.6.8: Contact information is not or insufficiently provided. UN/CEFACT Code Lists
        // FX - Facsimile number, TE - Telephone number and TL - Telex number are valid options
        // also, OO - Paper Support is also available, though not very useful for our requirements...
        public const string MessagingTelephoneNumberType = "TE";
        public const string MessagingFaxNumberType = "FX";
        public const string MessagingTelexNumberType = "TL";

        // these are the Text values for the AirWaybillContactTypes in the KeyValue collection.
        public const string AirWaybillTelephoneNumberType = "TEL: ";
        public const string AirWaybillFaxNumberType = "FAX: ";
        public const string AirWaybillEmailType = "EML: ";
    }
}
