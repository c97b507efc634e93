/*
 * Wraps a domain IExternalJobReference so the client can edit it. Every property reads and writes
 * straight through to the wrapped entity. Only changes to Code and ReferenceNumber raise
 * JobReferenceModified, so listeners hear about edits to the reference text but not about changes
 * to the identifiers or IsDeleted.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.DataModel
{
    public class ExternalJobReference
    {
        /// <summary>
        /// Raised after every set of Code or ReferenceNumber, even when the new value equals the
        /// old one.
        /// </summary>
        public event EventHandler JobReferenceModified;

        private readonly IExternalJobReference m_WrappedExternalJobReference;

        public IExternalJobReference WrappedDomainObject { get { return m_WrappedExternalJobReference; } }

        public Guid JobReferenceId
        {
            get { return m_WrappedExternalJobReference.Id; }
            set { m_WrappedExternalJobReference.Id = value; }
        }
        
        public Guid JobHeaderId
        {
            get { return m_WrappedExternalJobReference.JobHeaderId; }
            set { m_WrappedExternalJobReference.JobHeaderId = value; }
        }

        public string Code
        {
            get { return m_WrappedExternalJobReference.Code; }
            set
            {
                m_WrappedExternalJobReference.Code = value;
                RaiseJobReferenceModified();
            }
        }

        public string ReferenceNumber
        {
            get { return m_WrappedExternalJobReference.ReferenceNumber; }
            set
            {
                 m_WrappedExternalJobReference.ReferenceNumber = value;
                 RaiseJobReferenceModified();
            }
        }

        public bool IsDeleted
        {
            get { return m_WrappedExternalJobReference.IsDeleted; }
            set { m_WrappedExternalJobReference.IsDeleted = value; }
        }

        /// <summary>
        /// The given entity is kept as the backing store for every property, and the wrapper holds
        /// no values of its own.
        /// </summary>
        public ExternalJobReference(IExternalJobReference sequoiaEntity)
        {
            m_WrappedExternalJobReference = sequoiaEntity;
        }

        private void RaiseJobReferenceModified()
        {
            // This is skipped when nothing is subscribed, because invoking a null delegate would
            // throw.
            if (JobReferenceModified != null)
            {
                JobReferenceModified(this, EventArgs.Empty);
            }
        }

    }
}
