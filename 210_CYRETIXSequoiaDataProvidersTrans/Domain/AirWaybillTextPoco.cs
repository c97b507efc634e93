/*
 * Maps one row of [Transportation].[AirWaybillText]: a named block of text whose Guid key the
 * caller assigns, since autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[AirWaybillText]")]
    [PrimaryKey("AirWaybillTextID", autoIncrement = false)]
    public class AirWaybillTextPoco
    {
        [Column("AirWaybillTextID")]
        public Guid AirWaybillTextId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Text")]
        public string Text { get; set; }
    }
}
