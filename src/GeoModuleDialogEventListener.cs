/*
 * Holds a raw pointer to a native dialog event listener and, when constructed, subscribes logging
 * handlers to unhandled exceptions of the application domain and of the constructing thread's
 * dispatcher. Each handler writes a heading line and then the exception through ErrorHandler.
 * Disposing clears the stored pointer without calling into the native object.
 */
using System;
using System.Runtime.InteropServices;
using GeoModule;
using GeoModule.Common;

namespace GeoModuleHost
{
	public class GeoModuleDialogEventListener : IDisposable
	{
		unsafe IGeoModuleDialogEventListener* _pListener;

		 unsafe public GeoModuleDialogEventListener(IGeoModuleDialogEventListener* pListener)
		{
			_pListener = pListener;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			// CurrentDispatcher is tied to the calling thread, so this handler sees only that
			// thread's dispatcher exceptions.
			System.Windows.Threading.Dispatcher.CurrentDispatcher.UnhandledException += Dispatcher_UnhandledException;
		}

		 unsafe private void ReleaseListener()
		{
			_pListener = null;
		}

		public void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
		{
			Exception oEx = e.Exception;
			if (oEx != null)
			{
				ErrorHandler.WriteToFile("Host Dll - Dispatcher_UnhandledException:");
				ErrorHandler.WriteException(oEx, true);
			}
		}

		public void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Exception oEx = (Exception)e.ExceptionObject;
			if (oEx != null)
			{
				ErrorHandler.WriteToFile("Host Dll - CurrentDomain_UnhandledException: ");
				ErrorHandler.WriteException(oEx, true);
			}
		}

		/// <summary>
		/// Only the disposing path clears the pointer; a call with false does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				ReleaseListener();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
