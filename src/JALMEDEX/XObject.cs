/*
 * Base for disposable objects: the first Dispose call marks the object disposed, runs the
 * subclass's OnDispose and suppresses finalization, and later calls do nothing. The finalizer path
 * calls Dispose(false), which skips OnDispose.
 */
using System;

namespace JALMEDEX
{
	/// <summary>
	/// 所有对象的基类。
	/// </summary>
	public abstract class XObject : IDisposable
	{
		/// <summary>
		/// 初始化。
		/// </summary>
		protected XObject()
		{
		}

        public string DebugName
        {
            get;
            set;
        }

		private bool mDisposed;

		~XObject()
		{
			if (!mDisposed)
			{
				Dispose(false);
			}
		}

		#region IDisposable 接口

		public void Dispose()
		{
			if (!mDisposed)
			{
				Dispose(true);
			}
		}

		#endregion

		/// <summary>
		/// 释放资源。
		/// </summary>
		protected abstract void OnDispose();

		/// <summary>
		/// 释放资源。
		/// </summary>
		/// <param name="disposing">是否正在释放资源(true：正在释放；false：不在释放)。</param>
		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				mDisposed = true;
				OnDispose();
				GC.SuppressFinalize(this);
			}
		}
	}
}
