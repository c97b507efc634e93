/*
 * Hands out fresh Guid markers and keeps each in a list until it is removed, so HaveMarkers and
 * Count tell whether any markers are still tracked and how many.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class AsyncMarkerManager
    {
        private List<Guid> mAsyncMarkers;

        public AsyncMarkerManager()
        {
            mAsyncMarkers = new List<Guid>();
        }

        public Guid NewMarker()
        {
            Guid newMarker = Guid.NewGuid();
            mAsyncMarkers.Add(newMarker);

            return newMarker;
        }

        public void RemoveMarker(Guid pMarker)
        {
            // Removing a marker that was never issued, or is already gone, does nothing.
            if (mAsyncMarkers.Contains(pMarker))
            {
                mAsyncMarkers.Remove(pMarker);
            }
        }

        public bool HaveMarkers
        {
            get { return mAsyncMarkers.Count > 0; }
        }

        public int Count
        {
            get { return mAsyncMarkers.Count; }
        }
    }
}
