// Written for the build: the row's movement document fields that the transitional grid builders and the declaration builder read.
// Their only copy (src/Modules/TransitionalMovement/DataModel/TransitionalMovementRowFactory.cs) stands on another version's
// document domain model that no part holds; here they are held as plain values, like the other pieces' properties.
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public partial class TransitionalRow
    {
        [ImplementPropertyChanged]
        public string DocumentStatus4 { get; set; }

        [ImplementPropertyChanged]
        public string DocumentCode5 { get; set; }

        [ImplementPropertyChanged]
        public string DocumentReference5 { get; set; }

        [ImplementPropertyChanged]
        public string DocumentStatus5 { get; set; }

        [ImplementPropertyChanged]
        public string InvoiceNumber { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorTid { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorName { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorStreet { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorCity { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorPostCode { get; set; }

        [ImplementPropertyChanged]
        public string ConsignorCountry { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneeTid { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneeName { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneeStreet { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneeCity { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneePostCode { get; set; }

        [ImplementPropertyChanged]
        public string ConsigneeCountry { get; set; }
    }
}
