/*
 * Gives each test a fresh temporary folder and bootstrapper, fills Program's private static
 * bootstrapper and appSettings by reflection, and makes sure a stacked-graph settings singleton is
 * registered. Dispose clears Program's fields before disposing the bootstrapper and then deletes
 * the folder with everything in it.
 */
using System;
using System.IO;
using System.Reflection;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using GARRARIX;
using Unity;

namespace Viewer.Tests
{
    // What the MIP response window's tests share: the program's container as after Main (its
    // services resolve through Program), and a folder for the response files they make.
    public abstract class MipResponseTestBase : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "mip-" + Guid.NewGuid().ToString("N"));
        protected readonly NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();
        protected readonly IUnityContainer container;

        protected MipResponseTestBase()
        {
            Directory.CreateDirectory(dir);
            container = bootstrapper.Container;
            // A registration the bootstrapper already made is kept; only a missing one is added.
            if (!container.IsRegistered<Fennoro.Log.Graph.ISingleLogStackedGraphSettings>())
                container.RegisterSingleton<Fennoro.Log.Graph.ISingleLogStackedGraphSettings, Fennoro.Log.Graph.SingleLogStackedGraphSettings>();
            SetProgram("bootstrapper", bootstrapper);
            SetProgram("appSettings", container.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>());
        }

        /// <summary>
        /// A misspelt field name makes GetField return null, and SetValue then throws
        /// NullReferenceException.
        /// </summary>
        private static void SetProgram(string field, object value) =>
            typeof(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program").GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        public void Dispose()
        {
            SetProgram("appSettings", null);
            SetProgram("bootstrapper", null);
            bootstrapper.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
