/*
 * Shows one log console window on its own STA thread running a WPF dispatcher loop. Show starts
 * that thread when no window exists, waits until the thread has built the window, then queues
 * Activate or Show on the window's dispatcher. Closing the window shuts the dispatcher down and
 * clears the instance, so a later Show starts a new thread.
 */
using System;
using System.Threading;
using System.Windows.Threading;

namespace VelleLia.FSIMonitor.ConfigApp
{
	public class LogConsole
	{
		private LogConsole() { }

		private static object syncRoot = new Object();
		private static LogConsoleWindow windowInstance;
		private static Thread thread;

		private static void ThreadProc()
		{
			try
			{
				lock (syncRoot)
				{
					windowInstance = new LogConsoleWindow();
				}

				windowInstance.Closed += (sender, e) => Close();
				// Blocks this thread in the message loop until Close calls InvokeShutdown.
				Dispatcher.Run();
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("Exception in log console\n{0}", ex.Message);
			}
		}

		private static void Close()
		{
			windowInstance.Dispatcher.InvokeShutdown();
			windowInstance = null;
		}

		public static void Show()
		{
			if (windowInstance == null)
			{
				lock (syncRoot)
				{
					// Checking again inside the lock stops two concurrent callers from starting
					// two threads.
					if (windowInstance == null)
					{
						thread = new Thread(ThreadProc);
						thread.Name = "LogConsole";
						// WPF windows require a single-threaded apartment.
						thread.SetApartmentState(ApartmentState.STA);
						thread.Start();
					}
				}

				// Wait for the window to instantiate.
				// Needed as Show() can be called from an event handler before the instance is up.
				while (windowInstance == null) Thread.Sleep(100);
			}

			Action action = null;

			if (IsVisible)
			{
				action = () =>
				{
					windowInstance.Activate();
				};
			}
			else
			{
				action = () =>
				{
					windowInstance.Show();
				};
			}

			if (action != null)
			{
				windowInstance.Dispatcher.BeginInvoke(action);
			}
		}

		public static bool IsVisible
		{
			get
			{
				return windowInstance != null && windowInstance.IsVisible;
			}
		}
	}
}
