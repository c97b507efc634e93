/*
 * Groups volume details under a category name and exposes them through a bindable collection view;
 * the backing list stays the same instance while its contents are replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class VolumeCategory
    {
        private WrappedObservableCollection<VolumeDetailViewObject> m_DetailViewObjects = new WrappedObservableCollection<VolumeDetailViewObject>();

        public VolumeCategory()
        {
            VolumeDetails = CollectionViewSource.GetDefaultView(m_DetailViewObjects);
        }

        public string Category { get; set; }

        public ICollectionView VolumeDetails { get; private set; }

        public void SetVolumeDetails(IEnumerable<VolumeDetailViewObject> volumes)
        {
            // Turns the sequence into a list once before the replace, so a lazy query is evaluated
            // a single time.
            var volumeDetailViewObjects = volumes.ToList();
            m_DetailViewObjects.ReplaceAll(volumeDetailViewObjects);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
