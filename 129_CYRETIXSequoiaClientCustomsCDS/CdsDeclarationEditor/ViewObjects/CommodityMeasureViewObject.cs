/*
 * Wraps a commodity measure, keeping its description and building one condition view object per
 * measure condition. It subscribes to each condition, so document changes relayed by the
 * conditions pass on to its own listeners. The commodity detail view object in turn subscribes to
 * it.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the wrapper for the Commodity Measure
	/// </summary>
	public class CommodityMeasureViewObject : INotifyPropertyChanged
	{
		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The sender stays the object that first raised the event, so it is not this measure.
			this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public string MeasureDescription { get; }
		public IList<CommodityMeasureConditionViewObject> MeasureConditions { get; }

		public event PropertyChangedEventHandler PropertyChanged;

		public CommodityMeasureViewObject(ICommodityMeasure commodityMeasure)
		{
			this.MeasureDescription = commodityMeasure.Description;
			this.MeasureConditions = commodityMeasure.MeasureConditions.Select(measureCondition => new CommodityMeasureConditionViewObject(measureCondition)).ToList();

			foreach (var commodityMeasureConditionViewObject in this.MeasureConditions)
			{
				commodityMeasureConditionViewObject.PropertyChanged -= OnChildPropertyChanged;
				commodityMeasureConditionViewObject.PropertyChanged += OnChildPropertyChanged;
			}
		}
	}
}
