/*
 * Transhipment entity attached to an NctsEvent that owns a set of NctsTranshipmentContainer child
 * rows. Adding and removing containers each pair a Can method, which lazily yields failed
 * validation results, with an action method that runs those checks and throws
 * InvalidOperationException if any fail. Delete removes every child container before the
 * transhipment row itself.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Collections.Generic;
	using System.Data;
    using System.Linq;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Rdb;
	using FensaFen.Util;

    using CYRETIX.Sequoia.Common.Validation;

	/// <summary>
	/// NctsTranshipment object ...
	/// </summary>
	[global::System.Serializable()]
	public sealed class NctsTranshipment : NctsTranshipmentDataRow {

		#region Constructor(s)

        private NctsTranshipment() : this(null) { }

        /// <exclude/>
		public NctsTranshipment(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Creates the row in the parent event's persistence manager and links it to that event.
        /// </summary>
        internal static NctsTranshipment Create(NctsEvent parentEvent)
        {
            var entity = Create<NctsTranshipment>(parentEvent.PersistenceManager);
            entity.NctsEvent = parentEvent;
            return entity;
        }

        #endregion

        #region AddContainer/CanAddContainer/RemoveContainer methods

        /// <summary>
        /// Validates whether a container can be added to this transhipment.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddContainer()
        {
            // Caps the children at 99: at a count of 98 no error is yielded, at 99 one error is.
            if(NctsTranshipmentContainers.Count == 99)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.NctsIncidentMaximumNumberOfContainersReached,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MaximumNumberOfContainersCreated"
                };
            }
        }

        /// <summary>
        /// Adds a container to this transhipment.
        /// </summary>
        public NctsTranshipmentContainer AddContainer()
        {
            // ToArray runs the lazy yield-based checks once, so the results can be counted and
            // passed to the message builder.
            var errors = CanAddContainer().ToArray();
            if(errors.Length != 0)
            {
                // Thrown before any container is created, so a failed check leaves the collection
                // unchanged.
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }

            // The new container is created in this transhipment's persistence manager and linked
            // to it.
            return NctsTranshipmentContainer.Create(this);
        }

        /// <summary>
        /// Validates whether a container can be removed from this transhipment.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanRemoveContainer(NctsTranshipmentContainer containerToRemove)
        {
            // A container that is not in this transhipment's collection fails here, so
            // RemoveContainer cannot delete rows belonging elsewhere.
            if(!NctsTranshipmentContainers.Contains(containerToRemove))
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = Properties.Resources.NctsContainerDoesNotBelongToCollectionMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "NctsContainerDoesNotBelongToCollection"
                };
            }
        }

        /// <summary>
        /// Removes a container from this transhipment.
        /// </summary>
        public void RemoveContainer(NctsTranshipmentContainer containerToRemove)
        {
            var errors = CanRemoveContainer(containerToRemove).ToArray();
            if(errors.Length != 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(errors));
            }

            // Deletes the container entity itself rather than only unlinking it.
            containerToRemove.Delete();
        }

        #endregion

        public override void Delete()
        {
            // Copies the children first so the loop runs over a fixed array even if each Delete
            // changes the live child list.
            foreach(var container in NctsTranshipmentContainers.ToArray())
            {
                container.Delete();
            }

            // Runs only after every child container has been deleted.
            base.Delete();
        }
    }
}
