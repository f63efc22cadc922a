using System;

namespace FjMenuCommon
{
    /// <summary>
    /// Base for objects that hold unmanaged resources: the first Dispose frees them.
    /// </summary>
    public abstract class DisposableObject : IDisposable
    {
        private bool disposed = false;

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            Free();
        }

        protected abstract void Free();
    }
}
