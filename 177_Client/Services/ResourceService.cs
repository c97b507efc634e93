/*
 * Resolves resources named by application URIs. It looks first in a dictionary of objects added at
 * runtime, then in the registered ResourceManagers in registration order, using ResourceCulture.
 * The typed getters wrap this lookup. Empty URIs and missing resources return a fallback value,
 * and parse, cast and null-reference failures are logged and also return one. The fallback is a
 * placeholder image when the type is Image and default(T) otherwise. Runtime entries are keyed by
 * the raw string passed to AddResource, but lookups use the parsed URI's ToString, so a runtime
 * entry is found only when those two strings match.
 */
using System.Globalization;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using Microsoft.Practices.Composite.Logging;
using Other=CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class ResourceService : IResourceService
    {
        /// <summary>
        /// Searched in order, and the first manager that returns a non-null object wins.
        /// </summary>
        private readonly List<ResourceManager> m_SourceManagers;
        private readonly Dictionary<string, object> m_RuntimeResources;

        /// <summary>
        /// Gets the logger.
        /// </summary>
        protected ILoggerFacade Logger { get; private set; }
        /// <summary>
        /// Taken from the current thread's UI culture at construction; changing it affects every
        /// later lookup from a manager.
        /// </summary>
        public CultureInfo ResourceCulture { get; set; }
        public ResourceService(ILoggerFacade logger)
        {
            Logger = logger;

            m_SourceManagers = new List<ResourceManager>();
            m_RuntimeResources = new Dictionary<string, object>();
            ResourceCulture = Thread.CurrentThread.CurrentUICulture;
            // The infrastructure resources are registered first, so they win over any later
            // manager that has a resource with the same name.
            RegisterResourceManager(Other.ResourceManager);
        }

        public object GetObject(string resourceUri)
        {
            // Unlike Get<T>, this public overload does not catch exceptions from parsing or
            // validation.
            var uri = ApplicationUri.Parse(resourceUri);
            return GetObject(uri);
        }

        private object GetObject(ApplicationUri resourceUri)
        {
            CheckUriIsValid(resourceUri);

            // A runtime entry overrides a manager resource with the same name, because the
            // dictionary is checked first.
            if (m_RuntimeResources.ContainsKey(resourceUri.ToString()))
            {
                Logger.Log("Dynamic resource found", Category.Debug, Priority.Low);
                return m_RuntimeResources[resourceUri.ToString()];
            }
            return GetObjectFromResourceManager(resourceUri);
        }

        private object GetObjectFromResourceManager(ApplicationUri resourceUri)
        {
            // Only the path part of the URI is used as the resource name; the prefix is not part
            // of the lookup.
            string resource = resourceUri.Path;

            foreach (var manager in m_SourceManagers)
            {
                // A null from one manager moves the search on to the next one.
                object item = manager.GetObject(resource, ResourceCulture);
                
                if (item != null)
                {
                    return item;
                }
            }
            Logger.Log(string.Format("Resource '{0}' is not registered", resource), Category.Debug, Priority.High);
            
            return null;
        }

        public T Get<T>(string resourceUri)
        {
            // A null or empty URI returns the fallback value without logging anything.
            if(string.IsNullOrEmpty(resourceUri)) return (T)this.ProvideErrorValue<T>();
            try
            {
                var uri = ApplicationUri.Parse(resourceUri);
               
                // Only the three exception types caught below are turned into a fallback value;
                // any other exception propagates to the caller.
                return this.Get<T>(uri);
            }
            catch (InvalidOperationException ex)
            {
                Logger.Log(string.Format("Error getting resource '{0}' : {1}", resourceUri, ex), Category.Exception, Priority.High);
                return (T)this.ProvideErrorValue<T>();
            }
            catch (InvalidCastException ex)
            {
                Logger.Log(string.Format("Error getting resource '{0}' : {1}", resourceUri, ex), Category.Exception, Priority.High);
                return (T)this.ProvideErrorValue<T>();
            }
            catch (NullReferenceException ex)
            {
                Logger.Log(string.Format("Error getting resource '{0}' : {1}", resourceUri, ex), Category.Exception, Priority.High);
                return (T)this.ProvideErrorValue<T>();
            }
        }

        /// <summary>
        /// Returns the error value for a typed resouce
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        private object ProvideErrorValue<T>()
        {
            // The test is for exactly Image, so Get<Bitmap> falls through to default(T), which is
            // null.
            if(typeof(T)==typeof(Image))
            {
                return Other.NullImage;
            }

            return default(T);
        }

        private T Get<T>(ApplicationUri applicationUri)
        {
            var ret = this.GetObject(applicationUri);
            // If the stored object is not a T, this cast throws InvalidCastException, which the
            // public Get<T> logs before returning the fallback value.
            if (ret != null) return (T)ret;
            return (T)this.ProvideErrorValue<T>();
        }

        public Color GetColor(string resourceUri)
        {
            // Color is a struct, so a missing color comes back as default(Color) rather than null.
            return Get<Color>(resourceUri);
        }
        public string GetText(string resourceUri)
        {
            return this.Get<string>(resourceUri);
        }
        public Bitmap GetBitmap(string resourceUri)
        {
            return Get<Bitmap>(resourceUri);
        }
        public Image GetImage(string resourceUri)
        {
            return Get<Image>(resourceUri);
        }
        public Icon GetIcon(string resourceUri)
        {
            return Get<Icon>(resourceUri);
        }
        public void AddResource(string resourceUri, object pResource)
        {
            // Adding under an existing key replaces the old object instead of throwing.
            if (m_RuntimeResources.ContainsKey(resourceUri))
            {
                m_RuntimeResources.Remove(resourceUri);
            }
            m_RuntimeResources.Add(resourceUri, pResource);
        }

        public void RemoveResource(string resourceUri)
        {
            // Removing a key that is not present does nothing.
            if (m_RuntimeResources.ContainsKey(resourceUri))
            {
                m_RuntimeResources.Remove(resourceUri);
            }
        }

        public void RegisterResourceManager(ResourceManager sourceResourceManager)
        {
            // The same manager instance is never added twice, so it is never searched twice.
            if (!m_SourceManagers.Contains(sourceResourceManager))
            {
                m_SourceManagers.Add(sourceResourceManager);    
            }
        }

        private static void CheckUriIsValid(ApplicationUri uri)
        {
            if (uri.Prefix == "res://")
            {
                throw new InvalidUriFormatException(string.Format("Uri '{0}' is not of the required format. Should begin '{1}'", uri, "res://"));
            }
        }
    }
}
