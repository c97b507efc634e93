using System;
using System.Globalization;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Regions
{
    /// <summary>
    /// Base of the region adapters for WinForms controls: creates the region for a control,
    /// adapts the control to it and attaches the behaviours that keep the two in step.
    /// </summary>
    /// <typeparam name="T">The type of control adapted.</typeparam>
    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        /// <summary>
        /// Constructs a new region adapter.
        /// </summary>
        /// <param name="container">The container.</param>
        protected RegionAdapterBase(IUnityContainer container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Creates a region for the control and binds the control to it.
        /// </summary>
        /// <param name="regionTarget">The control to bind to the new region.</param>
        /// <returns>The new region.</returns>
        public IRegion Initialize(T regionTarget)
        {
            IRegion region = CreateRegion();
            Adapt(region, regionTarget);
            AttachBehaviors(region, regionTarget);
            return region;
        }

        IRegion IRegionAdapter.Initialize(object regionTarget)
        {
            var target = regionTarget as T;
            if (target == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                    "Adapter {0} is not compatible with {1}.", GetType().Name, regionTarget == null ? "null" : regionTarget.GetType().Name));
            }

            return Initialize(target);
        }

        /// <summary>
        /// Attaches new behaviours to the region. Does nothing unless overridden.
        /// </summary>
        /// <param name="region">The region being extended.</param>
        /// <param name="regionTarget">The object to attach to.</param>
        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
        }

        /// <summary>
        /// Adapts the control to the region.
        /// </summary>
        protected abstract void Adapt(IRegion region, T regionTarget);

        /// <summary>
        /// Creates a new instance of a region to be used in this adapter.
        /// </summary>
        protected abstract IRegion CreateRegion();
    }
}
