/*
 * Declares a disposable controller whose single operation takes the ErtsReleaseNote to delete, so
 * implementers must also provide Dispose.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    public interface IDeleteReleaseNoteController : IDisposable
    {
        void DeleteErtsReleaseNote(ErtsReleaseNote releaseNotetoDelete);
    }
}
