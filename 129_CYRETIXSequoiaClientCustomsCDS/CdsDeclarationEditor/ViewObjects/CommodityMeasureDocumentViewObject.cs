/*
 * Holds one condition detail for editing: code, description and action come from the domain detail
 * at construction, and the user-editable fields are set afterwards. Changes to IsUsed,
 * DocumentStatus and Reason raise PropertyChanged, which the parent condition view object relays
 * upward. Reference, Units, Quantity, ValidityDate and IssuingAuthority raise no event.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the wrapper for the Commodity Measure Condition Document
	/// </summary>
	public class CommodityMeasureDocumentViewObject : INotifyPropertyChanged
	{
		private bool m_IsUsed;
		public bool IsUsed
		{
			get
			{
				return m_IsUsed;
			}
			set
			{
				// Raises the event on every assignment, even when the value is unchanged.
				m_IsUsed = value;
				OnPropertyChanged(nameof(IsUsed));
			}
		}

		public string Code { get; }

		public string Description { get; }

		public string CodeDescriptionDisplayValue
		{
			get
			{
				// For code "C1" and description "Licence" this returns "C1 - Licence"; with a null
				// or empty code it returns only the description.
				if (String.IsNullOrEmpty(Code))
				{
					return Description;
				}

				return $"{Code} - {Description}";
			}
		}

		public string Action { get; }

		private string m_DocumentStatus;
		public string DocumentStatus
		{
			get
			{
				return m_DocumentStatus;
			}
			set
			{
				m_DocumentStatus = value;
				OnPropertyChanged(nameof(DocumentStatus));
			}
		}
		public string Reference { get; set; }
		public string Units { get; set; }
		public decimal? Quantity { get; set; }
		public DateTime? ValidityDate { get; set; }
		public string IssuingAuthority { get; set; }
        public string Reason
        {
            get
            {
                return m_Reason;
            }
            set
            {
                m_Reason = value;
                OnPropertyChanged(nameof(Reason));
            }
        }

        private string m_Reason;

        public event PropertyChangedEventHandler PropertyChanged;

		public CommodityMeasureDocumentViewObject(ICommodityMeasureConditionDetail measureConditionDetail)
		{
			this.Code = measureConditionDetail.Code;
            // A null or empty requirement falls back to the fixed text, so Description is never
            // empty.
            this.Description = !string.IsNullOrEmpty(measureConditionDetail.Requirement) ? measureConditionDetail.Requirement : "No document provided";
			this.Action = measureConditionDetail.Action;
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

	}
}
