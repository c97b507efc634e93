/*
 * Pairs a context-menu entry with its display order and accepts only a BarItem or an IGridCommand;
 * anything else, including null, throws ArgumentException.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	internal class ContextMenuItem
	{
		public float DisplayOrder { get; private set; }

		public object Item { get; private set; }

		public ContextMenuItem(float displayOrder, object item)
		{
			if (!(item is BarItem) && !(item is IGridCommand))
			{
				throw new ArgumentException("Must be of type BarItem or IGridCommand", "item");
			}

			DisplayOrder = displayOrder;
			Item = item;
		}
	}
}
