/*
 * Wraps one native fibre-location session behind a handle. The constructor creates the session
 * from a bitmap. Partition and Location then run the analysis steps and report a count, GetResult
 * fetches a per-fibre result by index, and disposal releases the handle. Each call chooses its
 * native operation through the first code it passes to Execute.
 */
using System;

namespace 三电极熔接系统
{
    public class FibreProc : IDisposable
    {
        /// <summary>
        /// Filled in by the native create call in the constructor and passed back to every later
        /// call on this session.
        /// </summary>
        private IntPtr _handle;
        public FibreProc(ref DllInvoke.BitmapInfo bitmap)
        {
            uint f1 = 1;
            uint f2 = 0;

            DllInvoke.Create(ref this._handle, f1, f2, ref bitmap);
        }

        public int Partition()
        {
            int count = 0;
            uint f1 = 3;
            uint f2 = 0;

            DllInvoke.Partition(this._handle, f1, f2, ref count);
            return count;
        }

        public int Location()
        {
            int count = 0;
            uint f1 = 4;
            uint f2 = 0;

            DllInvoke.Location(this._handle, f1, f2, ref count);
            return count;
        }

        /// <summary>
        /// The result index travels in the second argument. The struct is created fresh, so its
        /// numeric fields start at zero before the native call fills them.
        /// </summary>
        public DllInvoke.FIBREINFO GetResult(uint index)
        {
            DllInvoke.FIBREINFO info = new DllInvoke.FIBREINFO();

            uint f1 = 6;
            uint f2 = index;
            DllInvoke.Getlocationresult(this._handle, f1, f2, ref info);

            return info;
        }

        private void Delete()
        {
            uint f1 = 2;
            uint f2 = 0;
            DllInvoke.Delete(this._handle, f1, f2, IntPtr.Zero);
        }

        #region IDisposable Support
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// disposedValue makes the native delete run at most once, however many times Dispose is
        /// called, and it runs whether or not disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                this.Delete();

                disposedValue = true;
            }
        }



        // 添加此代码以正确实现可处置模式。
        public void Dispose()
        {
            // 请勿更改此代码。将清理代码放入以上 Dispose(bool disposing) 中。
            Dispose(true);
        }
        #endregion
    }
}
