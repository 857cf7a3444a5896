/*
 * Sets up the shared data folder, creates the SQLite database from an embedded script on first
 * start, starts a BackgroundSender, and runs the WPF application with MainWindow.Instance if no
 * other instance holds the named mutex. The order in Main matters: the DataDirectory value must be
 * set before any connection string that contains |DataDirectory| is used, and the sender is
 * stopped and the app shut down in a finally block once Run returns. The public static fields hold
 * application-wide state that other classes read and write directly, such as serial-link flags,
 * unit limits, current and active record ids, and the hex colour strings that controls convert
 * into brushes.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
	using System;
	using System.Configuration;
	using System.Data.SQLite;
	using System.IO;
	using System.Threading;
	using System.Windows;

	public partial class App : Application
	{
		public static string ProductName = "VelleLia.FSIMonitor.ConfigApp";
		/// <summary>
		/// The data source resolves through the DataDirectory value that Main sets, so this string
		/// only reaches the database file after Main has run.
		/// </summary>
		public static string ConnectionString = "metadata=res://*/DBModel.DBModel.csdl|res://*/DBModel.DBModel.ssdl|res://*/DBModel.DBModel.msl;provider=System.Data.SQLite;provider connection string='data source=|DataDirectory|FSIMonitor.sqlite'";
		public static string ResourcePathImages = "/VelleLia.FSIMonitor.ConfigApp;component/Images/";
		public static bool SafetyVerification = false;
		public static bool SerialCom = false;
		public static bool SerialComConnected = false;
		public static bool SerialComConnectedFlag = false;
		public static string SerialComPort = "";
		public static bool SerialComDemoMode = true;
		public static bool VelleLiaMode = false;
		public static bool VelleLiaDemoMode = true;
		public static bool Commissioning = false;
		public static bool UnitInStandstill = true;
		public static bool UnitFunctionIsSupported = false;
		public static bool UnitDataFormatVersionIsSupported = false;
		public static int UnitDataFormatVersion = 3;
		public static long UnitFunction = 127;
		public static string UnitModel = "980";
		public static long UnitMultiturnResolution = 4096;
		public static long UnitMaxSpeedRPM = 5000;
		public static long UnitMaxAccelerationRADS2 = 1000;
		public static long UnitMaxPositionMm = 10000;
		public static long UnitMaxPositionSteps = 819200;
		public static long UnitMaxPositionDegrees = 72000;
		/// <summary>
		/// At these defaults the three zero-position limits agree with each other (1536 × 4096 =
		/// 6291456 and 1536 × 360 = 552960), but they are plain fields, so changing one does not
		/// update the others.
		/// </summary>
		public static long UnitMaxZeroPositionMm = 1536;
		public static long UnitMaxZeroPositionSteps = 6291456;
		public static long UnitMaxZeroPositionDegrees = 552960;
		public static string CurrentCulture = "en-UK";
		public static long CurrentUnitId = 0;
		public static long CurrentUnitsPositionFixedId = 0;
		public static long CurrentUnitsStandstillId = 0;
		public static long CurrentUnitsEndLimitsId = 0;
		public static long CurrentUnitsSpeedId = 0;
		public static long CurrentUnitsAccelerationId = 0;
		public static long CurrentUnitsTimeId = 0;
		public static long CurrentUnitsPercentId = 0;
		public static long CurrentUnitsNoUnitId = 0;
		public static long CurrentDirectionId = 0;
		public static long CurrentDirection1Id = 0;
		public static long CurrentDirection2Id = 0;
		public static long ActiveUnitId = 0;
		public static long ActiveUnitsPositionFixedId = 0;
		public static long ActiveUnitsStandstillId = 0;
		public static long ActiveUnitsEndLimitsId = 0;
		public static long ActiveUnitsSpeedId = 0;
		public static long ActiveUnitsAccelerationId = 0;
		public static long ActiveUnitsTimeId = 0;
		public static long ActiveUnitsPercentId = 0;
		public static long ActiveUnitsNoUnitId = 0;
		public static long ActiveDirectionId = 0;
		public static long ActiveDirection1Id = 0;
		public static long ActiveDirection2Id = 0;
		public static long ConfigurationEditId = 1;
		public static bool FirstConfiguration = true;
		public static string ColourBg = "#d3d3d3";
		public static string ColourHeaderBg = "#002b45";
		public static string ColourMenuBg = "#003c69";
		public static string ColourMenuBg_Hover = "#005fa6";
		public static string ColourMenuBg_Active = "#FFFFFF";
		public static string ColourMenuFg = "#FFFFFF";
		public static string ColourMenuFg_Hover = "#FFFFFF";
		public static string ColourMenuFg_Active = "#003c69";
		public static string ColourMainBg = "#FFFFFF";
		public static string ColourMyProductBg = "#f4f4f4";
		public static string ColourFooterBg = "#e7e7e7";
		public static string ColourConfigurationStepLine = "#bababa";
		public static string ColourMessageBoxBg = "#eeeeee";
		public static string ColourMessageBoxOuterBorder = "#383838";
		public static string ColourMessageBoxInnerBorder = "#ffffff";
		public static string ColourLoginBg = "#eeeeee";
		public static string ColourLoginOuterBorder = "#383838";
		public static string ColourLoginInnerBorder = "#ffffff";
		public static string ColourHelpBorderBg = "#e5e5e5";
		public static string ColourAlertSuccessBg = "#9ac91c";
		public static string ColourAlertInformationBg = "#0093d2";
		public static string ColourAlertWarningBg = "#f0ab00";
		public static string ColourAlertAlarmBg = "#ff4040";

		/// <summary>
		/// Names the global mutex that Main uses to allow a single running instance.
		/// </summary>
		private static String appGuid = "D9D6C131-1A8D-407E-A8CD-2B5A5B4B7556";

		AutoResetEvent WaitEvent = new AutoResetEvent(true);

		/// <summary>
		/// The constructor is private, so the only App is the one that Main creates.
		/// </summary>
		private App()
		{
			InitializeComponent();
		}

		[STAThread]
		public static void Main()
		{
			// If either key is missing, AppSettings returns null and ToString throws before
			// anything else starts.
			String strManufacturer = ConfigurationManager.AppSettings["Manufacturer"].ToString();
			String strProgramName = ConfigurationManager.AppSettings["ProgramName"].ToString();
			// Gives a path such as C:\ProgramData\<Manufacturer>\<ProgramName> on a typical
			// machine; both the SQLite connection below and ConnectionString resolve
			// |DataDirectory| to it.
			AppDomain.CurrentDomain.SetData("DataDirectory", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + strManufacturer + "\\" + strProgramName);
			// First start: where the database is missing, the folder and the database are created
			// from the script shipped in this assembly.
			string dataDirectory = (string)AppDomain.CurrentDomain.GetData("DataDirectory");
			if (!File.Exists(Path.Combine(dataDirectory, "FSIMonitor.sqlite")))
			{
				// Does nothing if the folder already exists, so only the missing database file
				// triggers this branch.
				Directory.CreateDirectory(dataDirectory);
				using (SQLiteConnection connection = new SQLiteConnection("data source=|DataDirectory|FSIMonitor.sqlite"))
				using (SQLiteCommand command = new SQLiteCommand(new StreamReader(typeof(App).Assembly.GetManifestResourceStream("VelleLia.FSIMonitor.ConfigApp.DBModel.FSIMonitor.sql")).ReadToEnd(), connection))
				{
					// Opening the connection creates the empty database file, and the whole
					// embedded script then runs as a single command text to build the schema.
					connection.Open();
					command.ExecuteNonQuery();
				}
			}

            // The sender is started before the single-instance check and is stopped in the finally
            // block after the application run ends.
            BackgroundSender backgroundSender = new BackgroundSender();
			backgroundSender.Start();

			Thread.CurrentThread.Name = "MainThread";
			// The "Global\" prefix makes the mutex visible to every session on the machine, so the
			// one-instance rule applies machine-wide and not just per user.
			using (Mutex mutex = new Mutex(false, "Global\\" + appGuid)) {
				// A zero timeout tests ownership without blocking; false means another process
				// already holds the mutex.
				if (!mutex.WaitOne(0, false)) {
					MessageBox.Show("Instance already running");
					return;
				}
				App app = new App();
				try {
					// Run blocks until the application shuts down, so the finally block executes
					// only after the window loop has ended.
					app.Run(VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance);
				}
				finally
				{
                    backgroundSender.Stop();
                    app.Shutdown();
				}
			}
		}
	}
}
