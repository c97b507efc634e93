/*
 * Extends the partial Row class with five numbered sets of document fields and a group of
 * consignor fields, all plain auto-properties with no logic. Each carries a StringValidation
 * attribute whose MaxLength states a character limit; being metadata, the limit applies only where
 * other code reads the attribute.
 */
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row
    {
        /// <summary>
        /// The first document set has no suffix. Sets 2 to 5 repeat the same three fields with the
        /// same limits: 32 characters for the code, 50 for reference and status.
        /// </summary>
        [StringValidation(MaxLength = 32)]
        public string DocumentCode { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentReference { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentStatus { get; set; }

        [StringValidation(MaxLength = 32)]
        public string DocumentCode2 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentReference2 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentStatus2 { get; set; }

        [StringValidation(MaxLength = 32)]
        public string DocumentCode3 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentReference3 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentStatus3 { get; set; }

        [StringValidation(MaxLength = 32)]
        public string DocumentCode4 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentReference4 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentStatus4 { get; set; }

        [StringValidation(MaxLength = 32)]
        public string DocumentCode5 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentReference5 { get; set; }

        [StringValidation(MaxLength = 50)]
        public string DocumentStatus5 { get; set; }

        /// <summary>
        /// The consignor identifier allows 20 characters, fewer than the 50 allowed for name,
        /// street and city.
        /// </summary>
        [StringValidation(MaxLength = 20)]
        public string ConsignorTid { get; set; }

        [StringValidation(MaxLength = 50)]
        public string ConsignorName { get; set; }

        [StringValidation(MaxLength = 50)]
        public string ConsignorStreet { get; set; }

        [StringValidation(MaxLength = 50)]
        public string ConsignorCity { get; set; }
    }
}
