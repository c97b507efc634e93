/*
 * Disposable transaction handle; Complete marks its work as finished.
 */
namespace PetaPoco
{
    using System;

    public interface ITransaction : IDisposable
    {
        void Complete();
    }
}
