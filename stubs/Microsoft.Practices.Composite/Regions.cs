// Stand-in for Microsoft.Practices.Composite.Regions (Composite Application Library): regions that hold views by name,
// the region manager that attaches regions to controls through region adapters, and the adapter mappings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace Microsoft.Practices.Composite.Regions
{
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    public interface IRegion
    {
        IViewsCollection Views { get; }

        IViewsCollection ActiveViews { get; }

        IRegionManager RegionManager { get; set; }

        IRegionManager Add(object view);

        IRegionManager Add(object view, string viewName);

        IRegionManager Add(object view, string viewName, bool createRegionManagerScope);

        void Remove(object view);

        void Activate(object view);

        void Deactivate(object view);

        object GetView(string viewName);
    }

    public interface IRegionManager
    {
        IDictionary<string, IRegion> Regions { get; }

        void AttachNewRegion(object regionTarget, string regionName);

        IRegionManager CreateRegionManager();
    }

    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget);
    }

    /// <summary>Lists of views with change notification, read-only to their users.</summary>
    internal class ViewsCollection : ObservableCollection<object>, IViewsCollection
    {
    }

    /// <summary>A region in which any number of views can be active.</summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection m_Views = new ViewsCollection();
        private readonly ViewsCollection m_ActiveViews = new ViewsCollection();
        private readonly Dictionary<object, string> m_Names = new Dictionary<object, string>();

        public IViewsCollection Views => m_Views;

        public IViewsCollection ActiveViews => m_ActiveViews;

        public IRegionManager RegionManager { get; set; }

        public IRegionManager Add(object view) => Add(view, null, false);

        public IRegionManager Add(object view, string viewName) => Add(view, viewName, false);

        public virtual IRegionManager Add(object view, string viewName, bool createRegionManagerScope)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
            if (!string.IsNullOrEmpty(viewName))
            {
                if (GetView(viewName) != null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Region already contains a view with name '{0}'.", viewName));
                }
                m_Names[view] = viewName;
            }
            // Adding a view that the region already holds lists it a second time in this stub,
            // while the library's Region throws InvalidOperationException.
            m_Views.Add(view);
            // The library also attaches the returned region manager to the view when the view is a
            // DependencyObject; this stub leaves the view untouched.
            return createRegionManagerScope && RegionManager != null ? RegionManager.CreateRegionManager() : RegionManager;
        }

        public virtual void Remove(object view)
        {
            if (!m_Views.Contains(view))
            {
                throw new ArgumentException("The region does not contain the specified view.", nameof(view));
            }
            if (m_ActiveViews.Contains(view))
            {
                m_ActiveViews.Remove(view);
            }
            m_Names.Remove(view);
            m_Views.Remove(view);
        }

        public virtual void Activate(object view)
        {
            if (!m_Views.Contains(view))
            {
                throw new ArgumentException("The region does not contain the specified view.", nameof(view));
            }
            if (!m_ActiveViews.Contains(view))
            {
                m_ActiveViews.Add(view);
            }
        }

        public virtual void Deactivate(object view)
        {
            m_ActiveViews.Remove(view);
        }

        public object GetView(string viewName)
        {
            // A null or empty name yields null here because only non-empty names are stored, while
            // the library's GetView throws ArgumentException for it.
            return m_Names.Where(pair => pair.Value == viewName).Select(pair => pair.Key).FirstOrDefault();
        }
    }

    /// <summary>A region in which only one view is active at a time.</summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            var current = ActiveViews.FirstOrDefault();
            if (current != null && current != view)
            {
                Deactivate(current);
            }
            base.Activate(view);
        }
    }

    /// <summary>Which region adapter handles which control type.</summary>
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> m_Mappings = new Dictionary<Type, IRegionAdapter>();

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (m_Mappings.ContainsKey(controlType))
            {
                throw new InvalidOperationException("Mapping with the given type is already registered: " + controlType.Name);
            }
            m_Mappings.Add(controlType, adapter);
        }

        /// <summary>The adapter of the control type or of its nearest base type.</summary>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (var type = controlType; type != null; type = type.BaseType)
            {
                IRegionAdapter adapter;
                if (m_Mappings.TryGetValue(type, out adapter))
                {
                    return adapter;
                }
            }
            throw new KeyNotFoundException("No region adapter is registered for type " + controlType.Name);
        }
    }

    public class RegionManager : IRegionManager
    {
        private readonly RegionAdapterMappings m_Mappings;

        public RegionManager(RegionAdapterMappings mappings)
        {
            m_Mappings = mappings;
        }

        public IDictionary<string, IRegion> Regions { get; } = new Dictionary<string, IRegion>();

        public void AttachNewRegion(object regionTarget, string regionName)
        {
            if (Regions.ContainsKey(regionName))
            {
                throw new ArgumentException("Region with the given name is already registered: " + regionName, nameof(regionName));
            }
            var region = m_Mappings.GetMapping(regionTarget.GetType()).Initialize(regionTarget);
            region.RegionManager = this;
            Regions.Add(regionName, region);
        }

        public IRegionManager CreateRegionManager() => new RegionManager(m_Mappings);
    }

    /// <summary>Registered by the bootstrapper; no part calls its members, so none are kept here.</summary>
    public interface IRegionViewRegistry
    {
    }

    /// <summary>
    /// The library's registry maps region names to view types and raises ContentRegistered; this
    /// stub keeps no registrations at all.
    /// </summary>
    public class RegionViewRegistry : IRegionViewRegistry
    {
    }
}
