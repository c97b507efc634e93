/*
 * Maps one row of [Transportation].[BarcodeLabel]: label print settings with copies, label count,
 * start position and a type stored as a raw int. The non-nullable ints are written as 0 when
 * unset.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[BarcodeLabel]")]
    [PrimaryKey("BarcodeLabelID", autoIncrement = false)]
    public class BarcodeLabelPoco
    {
        [Column("BarcodeLabelID")]
        public Guid BarcodeLabelId { get; set; }

        /// <summary>
        /// Unlike the key, the status is a nullable Guid, so a label row can be saved without a
        /// status.
        /// </summary>
        [Column("BarcodeLabelStatusID")]
        public Guid? BarcodeLabelStatusId { get; set; }

        [Column("AdditionalInformation")]
        public string AdditionalInformation { get; set; }

        [Column("NumberOfCopies")]
        public int NumberOfCopies { get; set; }

        [Column("NumberOfLabels")]
        public int NumberOfLabels { get; set; }

        [Column("StartPosition")]
        public int StartPosition { get; set; }

        [Column("BarcodeLabelType")]
        public int BarcodeLabelType { get; set; }

    }
}
