/*
 * Disposable transaction scope; Complete is called before disposal to commit its work.
 */
using System;

namespace PetaPoco
{
    public interface ITransaction : IDisposable
    {
        void Complete();
    }
}
