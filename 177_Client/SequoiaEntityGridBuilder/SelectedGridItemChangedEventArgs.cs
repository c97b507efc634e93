/*
 * Event arguments that carry one selected grid entity of type TEntity.
 */
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	public class SelectedGridItemChangedEventArgs<TEntity> : EventArgs where TEntity : class {
		public TEntity SelectedObject { get; set; }
	}
}
