/*
 * Builds one measure view object per commodity measure and passes their property change events on
 * to its own subscribers. Each level of the measure, condition and document chain passes on the
 * original sender, so a change on a document view object reaches listeners here with that document
 * as sender and the same property name.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates the details of a commodity, required for customs processing.
	/// </summary>
	public class CommodityDetailViewObject : INotifyPropertyChanged
	{
		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(e.PropertyName));
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public IList<CommodityMeasureViewObject> Measures { get; }

		public event PropertyChangedEventHandler PropertyChanged;

		public CommodityDetailViewObject(IList<ICommodityMeasure> commodityMeasure)
		{
			this.Measures = commodityMeasure.Select(measure => new CommodityMeasureViewObject(measure)).ToList();

			// Removing before adding keeps each handler attached once; removing one that was never
			// attached does nothing.
			foreach (var commodityMeasureViewObject in this.Measures)
			{
				commodityMeasureViewObject.PropertyChanged -= OnChildPropertyChanged;
				commodityMeasureViewObject.PropertyChanged += OnChildPropertyChanged;
			}
		}
	}
}
