/*
 * Extension helpers for DevExpress XtraBars that store a BarItemMetaData object in each BarItem's
 * Tag and then find items by that metadata: by action URI, by UI context URI or by display order.
 * Bars are matched by name, and a links holder is resolved as a Bar or as a BarSubItem depending
 * on whether its URI is a valid "bar" URI. XtraBarSeperatorCollection records separator positions
 * per context URI and later sets BeginGroup on links past each position. Order lookups need
 * metadata already set on every linked item, since GetOrder dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services {
    static class XtraBarHelper {
        /// <summary>
        /// Lazily yields only items whose metadata lists the given context URI; items without
        /// metadata are skipped.
        /// </summary>
        internal static IEnumerable<BarItem> GetBarItemsByContextUri(this BarItems barItems, string uiContextUri) {
            foreach (BarItem barItem in barItems) {
                var metadata = barItem.Tag as BarItemMetaData;
                if (metadata == null || !metadata.UIContextUris.Contains(uiContextUri))
                {
                    continue;
                }
                yield return barItem;
            }
        }
        internal static Bar GetBarByUri(this Bars barsList, string barUri) {
            foreach (Bar bar in barsList) {
                // Case-insensitive name match; the first match wins and null means no bar has that
                // name.
                if (String.Compare(bar.BarName, barUri, true) == 0) {
                    return bar;
                }
            }
            return null;
        }

        internal static BarLinksHolder GetLinksHolderFromUri(this BarManager barManager, string linksHolderUri) {
            if (ApplicationUri.IsValidUri(linksHolderUri, "bar")) {
                return barManager.Bars.GetBarByUri(linksHolderUri);
            } else {
                // If no item has this URI the cast yields null; a found item that is not a
                // BarSubItem makes the cast throw.
                return (BarSubItem)barManager.Items.GetBarItemByUri(linksHolderUri);
            }
        }

        internal static BarItemLink GetNextOrderedItem(this BarLinksHolder subItem, BarItem item) {
            if (subItem.ItemLinks.Count == 0) {
                return null;
            }
            // Throws if the item itself carries no metadata.
            var currentDisplayOrder = item.MetaData().DisplayOrder;
            return subItem.GetNextOrderedItem(currentDisplayOrder);
        }

        /// <summary>
        /// Finds the link with the smallest order strictly greater than the given one, for example
        /// orders 1, 3, 2 with order 1 give the link of order 2; null when none is greater.
        /// </summary>
        internal static BarItemLink GetNextOrderedItem(this BarLinksHolder subItem, float order) {
            BarItemLink nextItemLink = null;
            foreach (BarItemLink itemLink in subItem.ItemLinks) {
                if (itemLink.GetOrder() <= order) {
                    continue;
                } 
                if ((nextItemLink == null) || (itemLink.GetOrder() < nextItemLink.GetOrder())) {
                    nextItemLink = itemLink;
                }
            }
            return nextItemLink;
        }

        internal static BarItemMetaData MetaData(this BarItem barItem) {
            return (barItem.Tag as BarItemMetaData);
        }

        internal static void SetMetaData(this BarItem barItem, string actionUri, float displayOrder, IList<string> uiContextUris) {
            var metaData = new BarItemMetaData {ActionUri = actionUri, DisplayOrder = displayOrder, UIContextUris = uiContextUris};
            // Overwrites any earlier Tag, which makes the item visible to the URI and order
            // lookups.
            barItem.Tag = metaData;
        }

        internal static void SetMetaData(this BarItem barItem, ICueCommand uiCue) {
            barItem.Tag = new BarItemMetaData(uiCue);
        }

        internal static float GetOrder(this BarItemLink barItemLink) {
            return barItemLink.Item.MetaData().DisplayOrder;
        }

        internal static BarItem GetBarItemByUri(this BarItems barItems, string barItemUri) { 
            foreach (BarItem item in barItems) {
                var metadata = item.MetaData();
                if (metadata == null) {
                    continue;
                }
                if (String.Compare(metadata.ActionUri, barItemUri, true) == 0) {
                    return item;
                }
            }
            return null;
        }
    }

    class BarItemMetaData {
        internal string ActionUri { get; set; }
        internal float DisplayOrder { get; set; }
        internal IList<string> UIContextUris { get; set; }
        internal bool ShouldShowSeperator { get; set; }

        internal BarItemMetaData() {
        }
        
        internal BarItemMetaData(ICueCommand actionCommand) {
            this.ActionUri = actionCommand.CueUri;
            this.DisplayOrder = actionCommand.DisplayOrder;
            this.UIContextUris = actionCommand.UIContextUris;
        }
    }

    class XtraBarSeperatorCollection {
        /// <summary>
        /// Maps each context URI to the display orders after which a separator belongs; duplicate
        /// positions are kept.
        /// </summary>
        Dictionary<string, List<float>> m_SeperatorList;

        internal XtraBarSeperatorCollection()  {
            m_SeperatorList = new Dictionary<string, List<float>>();
        }

        internal void Add(float seperatorPosition, string[] uiContextUris) {
            foreach (string uiContextUri in uiContextUris) {
                if (!m_SeperatorList.ContainsKey(uiContextUri)) {
                    m_SeperatorList.Add(uiContextUri, new List<float>());
                }
                m_SeperatorList[uiContextUri].Add(seperatorPosition);
            }
        }

        internal void AddSeperatorsToBarLinksHolder(BarLinksHolder linksHolder, string contextMenuUri) {
            if (!m_SeperatorList.ContainsKey(contextMenuUri)) {
                return;
            }
            // Sorted ascending so a single pass can advance through positions; links are visited
            // in holder order, so this assumes they are already sorted by display order. Example:
            // positions 2 and 5 with link orders 1, 3, 4, 6 set BeginGroup on the links of order 3
            // and 6.
            var seperatorPositions = new Queue<float>(m_SeperatorList[contextMenuUri].OrderBy(position => position));
            // Safe to dequeue because a key is only created together with at least one position.
            var currentSeperatorPosition = seperatorPositions.Dequeue();
            foreach (BarItemLink itemLink in linksHolder.ItemLinks) {
                if (itemLink.GetOrder() <= currentSeperatorPosition) {
                    continue;
                }
                itemLink.BeginGroup = true;
                if (seperatorPositions.Count == 0) {
                    return;
                } else {
                    currentSeperatorPosition = seperatorPositions.Dequeue();
                }
            }
        }
    }
}
