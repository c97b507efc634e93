/*
 * Maps one row of [Transportation].[AirWaybillFwbInformation] to a PetaPoco object. Each row
 * carries a required AirWaybillId and FwbStatusId. ShipperId, ConsigneeId and AlsoNotifyId are
 * nullable Guids, so those columns may hold NULL and read back as null. The remaining text fields
 * come in numbered sets of three: accounting code and text pairs, special service requests, and
 * other service information. Because the key has autoIncrement off, AirWaybillFwbInformationId
 * must be assigned before an insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
	[TableName("[Transportation].[AirWaybillFwbInformation]")]
	[PrimaryKey("AirWaybillFwbInformationID", autoIncrement = false)]
	public class AirWaybillFwbInformationPoco
	{
		[Column("AirWaybillFwbInformationID")]
		public Guid AirWaybillFwbInformationId{ get;set; }
		[Column("AirWaybillID")]
		public Guid AirWaybillId{ get;set; }
		[Column("FwbStatusID")]
		public Guid FwbStatusId{ get;set; }
		[Column("ShipperID")]
		public Guid? ShipperId{ get;set; }
		[Column("ConsigneeID")]
		public Guid? ConsigneeId{ get;set; }
		[Column("AlsoNotifyID")]
		public Guid? AlsoNotifyId{ get;set; }
		[Column("AccountingInformationCode1")]
		public string AccountingInformationCode1{ get;set; }
		[Column("AccountingInformation1")]
		public string AccountingInformation1{ get;set; }
		[Column("AccountingInformationCode2")]
		public string AccountingInformationCode2{ get;set; }
		[Column("AccountingInformation2")]
		public string AccountingInformation2{ get;set; }
		[Column("AccountingInformationCode3")]
		public string AccountingInformationCode3{ get;set; }
		[Column("AccountingInformation3")]
		public string AccountingInformation3{ get;set; }
		[Column("SpecialServiceRequest1")]
		public string SpecialServiceRequest1{ get;set; }
		[Column("SpecialServiceRequest2")]
		public string SpecialServiceRequest2{ get;set; }
		[Column("SpecialServiceRequest3")]
		public string SpecialServiceRequest3{ get;set; }
		[Column("OtherServiceInformation1")]
		public string OtherServiceInformation1{ get;set; }
		[Column("OtherServiceInformation2")]
		public string OtherServiceInformation2{ get;set; }
		[Column("OtherServiceInformation3")]
		public string OtherServiceInformation3{ get;set; }
	}
}
