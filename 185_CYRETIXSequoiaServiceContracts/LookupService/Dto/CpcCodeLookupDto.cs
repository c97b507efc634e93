/*
 * CPC code lookup row: id, code and series, plus independent booleans and one allowed entry type
 * string that together describe where the code applies and what it requires. Protobuf tags run
 * from 10 to 140 in steps of 10, and each tag names one field on the wire.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
   [ProtoContract]
   public class CpcCodeLookupDto
   {
       [DataMember]
       [ProtoMember(10)]
       public Guid Id { get; set; }

       [DataMember]
       [ProtoMember(20)]
       public string Code { get; set; }

       [DataMember]
       [ProtoMember(30)]
       public string Series { get; set; }

       [DataMember]
       [ProtoMember(40)]
       public bool IsImport { get; set; }

       [DataMember]
       [ProtoMember(50)]
       public bool IsExport { get; set; }

       [DataMember]
       [ProtoMember(60)]
       public bool IsWarehouse { get; set; }

       /// <summary>
       /// Stored as free text rather than as a flag or enum, so any entry type value passes through
       /// unchanged.
       /// </summary>
       [DataMember]
       [ProtoMember(70)]
       public string AllowedEntryType { get; set; }

       [DataMember]
       [ProtoMember(80)]
       public bool IsOutOfWarehouse { get; set; }

       [DataMember]
       [ProtoMember(90)]
       public bool RequiresOutOfWarehouseDeclaration { get; set; }

       [DataMember]
       [ProtoMember(100)]
       public bool RequiresOutOfWarehouseCountryCode { get; set; }

       [DataMember]
       [ProtoMember(110)]
       public bool IsPreferenceRequired { get; set; }

       [DataMember]
       [ProtoMember(120)]
       public bool PreventTaxlineCreationForOutOfWarehouse { get; set; }
       
       [DataMember]
       [ProtoMember(130)]
       public bool IsSdiRequired { get; set; }

       /// <summary>
       /// Tag 140 is the highest, so a new field needs 150 or a free number between existing tags.
       /// </summary>
       [DataMember]
       [ProtoMember(140)]
       public bool IsIntoWarehouse { get; set; }
   }
}
