namespace VelleLia.FSIMonitor.ConfigApp
{
	/// <summary>
	/// Stand-in: App.Main creates a BackgroundSender, starts it before the main window runs and
	/// stops it after, but nothing in the project says what it sends. It holds only the members
	/// those calls need and sends nothing.
	/// </summary>
	public class BackgroundSender
	{
		public void Start()
		{
		}

		public void Stop()
		{
		}
	}
}
