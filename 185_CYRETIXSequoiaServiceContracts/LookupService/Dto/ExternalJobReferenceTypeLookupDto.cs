/*
 * External job reference type lookup row: code and description, plus seven independent booleans.
 * Six cover air, ocean and road for import and export, and one covers transit movements. Tags run
 * from 10 to 100 in steps of 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
  public  class ExternalJobReferenceTypeLookupDto
    {
      [DataMember]
      [ProtoMember(10)]
      public Guid Id { get; set; }

      [DataMember]
      [ProtoMember(20)]
      public string Code { get; set; }

      [DataMember]
      [ProtoMember(30)]
      public string Description { get; set; }

      /// <summary>
      /// The six job flags form a grid of mode by direction. Transit movements have their own flag
      /// at tag 100.
      /// </summary>
      [DataMember]
      [ProtoMember(40)]
      public bool MandatoryForAirImportJobs { get; set; }

      [DataMember]
      [ProtoMember(50)]
      public bool MandatoryForOceanImportJobs { get; set; }

      [DataMember]
      [ProtoMember(60)]
      public bool MandatoryForRoadImportJobs { get; set; }

      [DataMember]
      [ProtoMember(70)]
      public bool MandatoryForAirExportJobs { get; set; }

      [DataMember]
      [ProtoMember(80)]
      public bool MandatoryForOceanExportJobs { get; set; }

      [DataMember]
      [ProtoMember(90)]
      public bool MandatoryForRoadExportJobs { get; set; }

      [DataMember]
      [ProtoMember(100)]
      public bool MandatoryForTransitMovements { get; set; }
    }

  }
