/*
 * Starts the Windows Forms application. Main hooks UI-thread exceptions, loads this assembly's
 * direct references, creates the bootstrapper whose Unity container the other lookups use,
 * initializes a resolved service, reads settings, runs the main form and then saves the settings.
 * Any exception that escapes that sequence, or is raised on the UI thread, goes through
 * ReportException. ReportException writes a text report to a log file in the startup folder and to
 * the Windows event log, then shows the message. Static helpers give other code the version
 * strings, the settings and the container, which are only usable after Main has set them.
 */
namespace GARRARIX
{
    using Fennoro.Apps.DisplayLog;
    using Microsoft.Practices.Unity;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        public const string ShortProductName = "DI Viewer";
        public const string ProductName = "Direct Image® Viewer";
        public const string CopyrightYear = "2019";
        /// <summary>
        /// Backing delegate for ApplicationNotification; null means there are no subscribers.
        /// </summary>
        private static EventHandler applicationNotification = null;
        private static IDLAppSettings appSettings;
        /// <summary>
        /// Assigned in Main, so GetContainer dereferences null if it is called before then.
        /// </summary>
        internal static EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.GGBKOIFFMPLLMOPCOBPMLIEHGDGPLFACHOMN bootstrapper;

        public static event EventHandler ApplicationNotification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Compare-and-swap loop: it combines the handler into a snapshot and publishes the
                // result only if the field still holds that snapshot. Otherwise it retries with
                // the newer value, so concurrent subscriptions are not lost.
                EventHandler handler2;
                EventHandler current = Program.applicationNotification;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref Program.applicationNotification, handler3, handler2);
                }
                while (current != handler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same retry loop for removal; removing a handler that was never added leaves the
                // list unchanged.
                EventHandler handler2;
                EventHandler current = Program.applicationNotification;
                do
                {
                    handler2 = current;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    current = Interlocked.CompareExchange<EventHandler>(ref Program.applicationNotification, handler3, handler2);
                }
                while (current != handler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseApplicationNotification(object a, EventArgs b)
        {
            // Handlers run synchronously on the caller's thread, in the order they were added.
            if (Program.applicationNotification != null)
            {
                Program.applicationNotification(a, b);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBuildVersion()
        {
            // Formats the build number with at least two digits: build 7 gives "07", build 123
            // gives "123".
            return new AssemblyName(typeof(Program).Assembly.FullName).Version.Build.ToString("00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationVersion()
        {
            Version version = new AssemblyName(typeof(Program).Assembly.FullName).Version;
            // Only Major and Minor come from the assembly, and the rest is a fixed literal;
            // version 3.2.x.y yields "(3.2).7.10.48".
            return string.Format("({0}.{1}).7.10.48", version.Major, version.Minor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDLAppSettings GetAppSettings()
        {
            // Returns null until Main has resolved the settings from the container.
            return appSettings;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnityContainer GetContainer() => bootstrapper.Container;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        private static void Main()
        {
            // Registered first so that exceptions thrown inside the message loop are routed to
            // ReportException.
            Application.ThreadException += new ThreadExceptionEventHandler(Program.OnThreadException);
            
            try
            {
                // References are loaded before the bootstrapper is constructed, so the types it
                // needs are already in the domain.
                LoadReferencedAssemblies();
                bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
                // This service is initialized before the settings are resolved and the main form
                // is created.
                Program.GetContainer().Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>(new ResolverOverride[0]).Initialize();
                appSettings = Program.GetContainer().Resolve<IDLAppSettings>(new ResolverOverride[0]);
                Application.Run(new AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE());
                // Reached only when Run returns normally; if anything above throws, the settings
                // are not saved.
                appSettings.Save();
            }
            catch (Exception exception)
            {
                ReportException(exception);
            }
            // Runs whether or not startup threw; the null check covers a failure before the
            // bootstrapper was assigned, such as in LoadReferencedAssemblies.
            Application.ThreadException -= new ThreadExceptionEventHandler(Program.OnThreadException);
            if (bootstrapper != null)
            {
                bootstrapper.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReportException(Exception a)
        {
            LogException(a);
            // The report is logged before the blocking dialog appears.
            MessageBox.Show(a.Message, "An exception occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OnThreadException(object a, ThreadExceptionEventArgs b)
        {
            ReportException(b.Exception);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSetupLog(string a)
        {
            // Appends to a setup log in the startup folder, creating it if missing. Each entry
            // holds the message, the build number, the local time and a separator.
            StreamWriter writer = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "NBASetup.log"), FileMode.Append));
            writer.WriteLine(a);
            writer.WriteLine("Assembly Version: {0}", GetBuildVersion());
            writer.WriteLine("Date/Time: {0}", DateTime.Now);
            writer.WriteLine("==============================");
            writer.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogException(Exception exception)
        {
            // A null exception is ignored. The report is built once, and each sink has its own
            // catch, so a file failure still lets the event log be tried and logging never throws
            // to the caller.
            if (exception != null)
            {
                string exceptionReport = BuildExceptionReport(exception);
                try
                {
                    WriteLogFile(exceptionReport);
                }
                catch (Exception)
                {
                }
                try
                {
                    WriteEventLog(exceptionReport);
                }
                catch (Exception)
                {
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEventLog(string a)
        {
            // Writes the report as an error entry under a fixed source name.
            EventLog.WriteEntry("AllaNia, Inc.", a, EventLogEntryType.Error);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteLogFile(string a)
        {
            // Uses a different file from WriteSetupLog, with the same append-and-separator layout.
            StreamWriter writer = new StreamWriter(new FileStream(Path.Combine(Application.StartupPath, "EnhancedJota.log"), FileMode.Append));
            writer.WriteLine(a);
            writer.WriteLine("==============================");
            writer.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildExceptionReport(Exception a)
        {
            var exceptionReport = new StringBuilder();
            exceptionReport.AppendFormat("Exception Type: {0}\r\n", a.GetType().Name);
            exceptionReport.AppendFormat("Exception Message: {0}\r\n", a.Message);
            exceptionReport.AppendFormat("Stack Trace:\r\n{0}\r\n", a.StackTrace);

            int recursionCount = 0;
            // The counter is raised before the comparison, so at most four inner exceptions are
            // written. With six nested inners, inners 1 to 4 pass with counts 1 to 4, and the
            // fifth makes the count 5 and stops the loop.
            while ((a = a.InnerException) != null && ++recursionCount < 5)
            {
                exceptionReport.AppendFormat("Inner Exception Type: {0}\r\n", a.GetType().Name);
                exceptionReport.AppendFormat("Inner Exception Message: {0}\r\n", a.Message);
                exceptionReport.AppendFormat("Inner Exception Stack Trace:\r\n{0}\r\n", a.StackTrace);
            }
            // Appends the strings from GetApplicationVersion and GetBuildVersion under these
            // labels.
            exceptionReport.AppendFormat("\r\nApplication Version: {0}\r\nFramework Version: {1}\r\n", GetApplicationVersion(), GetBuildVersion());
            exceptionReport.AppendFormat("Exception Date/Time: {0}\r\n", DateTime.Now);

            return exceptionReport.ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadReferencedAssemblies()
        {
            // Called once here and again at the start of every pass of func.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            AppDomain currentDomain = AppDomain.CurrentDomain;

            IEnumerable<AssemblyName> unloadedRefs = null;
            // Holds every name already passed to Load. If the assembly that loads reports a
            // different full name from the one requested, it is still not retried on the next
            // pass.
            HashSet<string> attemptedNames = new HashSet<string>();
            Func<IEnumerable<AssemblyName>> func = delegate
            {
                HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
                List<string> loadedNames = AppDomain.CurrentDomain.GetAssemblies()
                                                    .Select((Assembly a) => a.FullName).ToList();
                // Where is lazy, so unloadedRefs is evaluated again by First below against the
                // same loadedNames snapshot, and First returns the entry Any found.
                unloadedRefs = typeof(Program).Assembly.GetReferencedAssemblies()
                                                          .Where((AssemblyName an) => !loadedNames.Contains(an.FullName) && !attemptedNames.Contains(an.FullName));
                return unloadedRefs;
            };
            // The unloaded set is rebuilt after every load, and only the first entry is loaded
            // each pass. The loop ends once every direct reference of this assembly matches a
            // loaded assembly by full name or has been loaded once already. References of those
            // references are not walked.
            while (func().Any())
            {
                AssemblyName an = unloadedRefs.First();
                attemptedNames.Add(an.FullName);
                // If Load throws, the exception leaves this method and Main's catch reports it,
                // ending startup.
                currentDomain.Load(an);
            }
        }
    }
}
