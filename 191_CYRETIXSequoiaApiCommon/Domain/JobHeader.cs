using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Common.Domain {	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/JobHeader")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/JobHeader", IsNullable=false)]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class jobHeader {
		private string jobReferenceField;
		private string jobTypeField;
		private account customerField;
		private account consigneeField;
		private account shipperField;
		private unLocation destinationPortField;
		private unLocation originPortField;
		private currency currencyField;
		private string packagesField;
		private float grossWeightField;
		private bool grossWeightFieldSpecified;
		private decimal freightChargesField;
		private bool freightChargesFieldSpecified;
		private decimal transportCostsField;
		private bool transportCostsFieldSpecified;
		private string goodsDescriptionField;
		private communityTransit communityTransitField;
		private string uniqueConsignmentReferenceField;
		private bool finalisedField;
		private bool finalisedFieldSpecified;
		private bool isDeletedField;
		private bool isDeletedFieldSpecified;
		private DateTime createdOnField;
		private bool createdOnFieldSpecified;
		private DateTime modifiedOnField;
		private bool modifiedOnFieldSpecified;
		private List<reference> externalJobReferencesField;
		
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string jobReference {
			get {
				return this.jobReferenceField;
			}
			set {
				this.jobReferenceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string jobType {
			get {
				return this.jobTypeField;
			}
			set {
				this.jobTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public account customer {
			get {
				return this.customerField;
			}
			set {
				this.customerField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public account consignee {
			get {
				return this.consigneeField;
			}
			set {
				this.consigneeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public account shipper {
			get {
				return this.shipperField;
			}
			set {
				this.shipperField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public unLocation destinationPort {
			get {
				return this.destinationPortField;
			}
			set {
				this.destinationPortField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public unLocation originPort {
			get {
				return this.originPortField;
			}
			set {
				this.originPortField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public currency currency {
			get {
				return this.currencyField;
			}
			set {
				this.currencyField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
		public string packages {
			get {
				return this.packagesField;
			}
			set {
				this.packagesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public float grossWeight {
			get {
				return this.grossWeightField;
			}
			set {
				this.grossWeightField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool grossWeightSpecified {
			get {
				return this.grossWeightFieldSpecified;
			}
			set {
				this.grossWeightFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public decimal freightCharges {
			get {
				return this.freightChargesField;
			}
			set {
				this.freightChargesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool freightChargesSpecified {
			get {
				return this.freightChargesFieldSpecified;
			}
			set {
				this.freightChargesFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		public decimal transportCosts {
			get {
				return this.transportCostsField;
			}
			set {
				this.transportCostsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool transportCostsSpecified {
			get {
				return this.transportCostsFieldSpecified;
			}
			set {
				this.transportCostsFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=12)]
		public string goodsDescription {
			get {
				return this.goodsDescriptionField;
			}
			set {
				this.goodsDescriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=13)]
		public communityTransit communityTransit {
			get {
				return this.communityTransitField;
			}
			set {
				this.communityTransitField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=14)]
		public string uniqueConsignmentReference {
			get {
				return this.uniqueConsignmentReferenceField;
			}
			set {
				this.uniqueConsignmentReferenceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=15)]
		public bool finalised {
			get {
				return this.finalisedField;
			}
			set {
				this.finalisedField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool finalisedSpecified {
			get {
				return this.finalisedFieldSpecified;
			}
			set {
				this.finalisedFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
		public bool isDeleted {
			get {
				return this.isDeletedField;
			}
			set {
				this.isDeletedField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isDeletedSpecified {
			get {
				return this.isDeletedFieldSpecified;
			}
			set {
				this.isDeletedFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=17)]
		public DateTime createdOn {
			get {
				return this.createdOnField;
			}
			set {
				this.createdOnField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool createdOnSpecified {
			get {
				return this.createdOnFieldSpecified;
			}
			set {
				this.createdOnFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=18)]
		public DateTime modifiedOn {
			get {
				return this.modifiedOnField;
			}
			set {
				this.modifiedOnField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool modifiedOnSpecified {
			get {
				return this.modifiedOnFieldSpecified;
			}
			set {
				this.modifiedOnFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlArrayAttribute(Order=19)]
		[System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
		public List<reference> externalJobReferences {
			get {
				return this.externalJobReferencesField;
			}
			set {
				this.externalJobReferencesField = value;
			}
		}
	}
}
