/*
 * Wraps a measure condition, building one document view object per condition detail and passing
 * their change events upward. It sits between the measure and document levels and keeps the
 * original sender when it relays an event.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the wrapper for the Commodity Measure Condition
	/// </summary>
	public class CommodityMeasureConditionViewObject : INotifyPropertyChanged
	{
		/// <summary>
		/// Passes on the child's sender, not this object, so listeners above can tell which
		/// document changed; only the property name is copied into new event arguments.
		/// </summary>
		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		public string Description { get; }
		public IList<CommodityMeasureDocumentViewObject> ConditionDetails { get; }
		public event PropertyChangedEventHandler PropertyChanged;

		public CommodityMeasureConditionViewObject(ICommodityMeasureCondition measureCondition)
		{
			this.Description = measureCondition.Description;
			// ToList takes a snapshot, so details added to this list later are not subscribed to.
			this.ConditionDetails = measureCondition.Details.Select(measureConditionDocument => new CommodityMeasureDocumentViewObject(measureConditionDocument)).ToList();

			foreach (var commodityMeasureDocumentViewObject in ConditionDetails)
			{
				commodityMeasureDocumentViewObject.PropertyChanged -= OnChildPropertyChanged;
				commodityMeasureDocumentViewObject.PropertyChanged += OnChildPropertyChanged;
			}
		}
	}
}
