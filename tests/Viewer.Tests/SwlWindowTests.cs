/*
 * Tests for the SWL plot and its window. Fakes are built on RealProxy and answer interface members
 * from a table of names. SwlLog combines four fakes into one log with a single SWL test at a
 * chosen depth, pressure and atmospheric pressure. The plot test resolves the real parts from a
 * bootstrapper's container and checks the plotted points for each graph type. The window test puts
 * the bootstrapper and a fake settings object into the program's private static fields by
 * reflection. It then checks the hidden menu items, graph-type selection, tool tips, the saved
 * location and closing, and clears both fields in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARRARIX;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DRARENEX;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class SwlWindowTests
    {
        // Answers an interface's calls from a table of member names (setters write it); events keep their handlers.
        private class Fake : RealProxy
        {
            /// <summary>
            /// Keys are property names without "get_"/"set_" or full method names. The caller keeps
            /// the dictionary, so it can read back what setters wrote, as the settings fake does.
            /// </summary>
            private readonly Dictionary<string, Func<object>> answers;
            /// <summary>
            /// Keyed by event name without "add_". A second subscription to the same event replaces
            /// the first.
            /// </summary>
            public readonly Dictionary<string, Delegate> Handlers = new Dictionary<string, Delegate>();
            public Fake(Type type, Dictionary<string, Func<object>> answers) : base(type) { this.answers = answers; }
            /// <summary>
            /// The proxy is cast to T, so T must be a type RealProxy can impersonate, such as the
            /// interfaces used here.
            /// </summary>
            public static T Of<T>(Dictionary<string, Func<object>> answers) => (T)new Fake(typeof(T), answers).GetTransparentProxy();
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                string name = call.MethodName;
                object result = null;
                // A fake equals only its own proxy. The hash comes from this RealProxy object's
                // identity, so it stays stable for each fake.
                if (name == "Equals") result = ReferenceEquals(call.Args[0], GetTransparentProxy());
                else if (name == "GetHashCode") result = RuntimeHelpers.GetHashCode(this);
                else if (name.StartsWith("add_")) Handlers[name.Substring(4)] = call.Args[0] as Delegate;
                else if (name.StartsWith("set_")) { object value = call.Args[0]; answers[name.Substring(4)] = () => value; }
                else
                {
                    // Members not in the table answer their type's default.
                    Type type = ((MethodInfo)call.MethodBase).ReturnType;
                    // Arguments are ignored: "get_Depth" looks up "Depth", and a method looks up
                    // its full name.
                    Func<object> answer;
                    // Reference-type results and void calls not in the table answer null.
                    if (answers.TryGetValue(name.StartsWith("get_") ? name.Substring(4) : name, out answer)) result = answer();
                    else if (type.IsValueType && type != typeof(void)) result = Activator.CreateInstance(type);
                }
                // The return message carries no out arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        // A dissipation-window log with one test at a depth whose SWL point reads the given HPT pressure.
        private static DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC SwlLog(string name, float depth, float pressure, float atmosphericPsi)
        {
            // The layout puts the Hpt column at index 1, which matches the data row {0, pressure}
            // below.
            var layout = Fake.Of<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI>(new Dictionary<string, Func<object>>
            {
                ["AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA"] = () => new Dictionary<ColumnType, int> { [ColumnType.Hpt] = 1 },
            });
            // SwlPointIndex 0 selects the single data row, so the point reads the given pressure.
            var test = Fake.Of<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>(new Dictionary<string, Func<object>>
            {
                ["Depth"] = () => depth, ["SwlPointIndex"] = () => 0, ["Name"] = () => name, ["LogTypeSpecific"] = () => layout,
                ["DataTable"] = () => new List<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> { new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(null, new[] { 0f, pressure }) },
            });
            var parent = Fake.Of<ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>(new Dictionary<string, Func<object>> { ["AtmosphericPsi"] = () => atmosphericPsi });
            // There is one case holding one test, so each log gives one SWL point.
            return Fake.Of<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC>(new Dictionary<string, Func<object>>
            {
                ["SwlPointsCount"] = () => 1, ["ParentLogGraph"] = () => parent,
                ["Cases"] = () => new List<IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> { new List<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> { test }.AsReadOnly() },
            });
        }

        /// <summary>
        /// Points from all lines are flattened in line order and then in each dictionary's
        /// enumeration order. Each line is a float-to-float dictionary.
        /// </summary>
        private static PointF[] Points(SingleLineGraph graph) =>
            graph.GraphLines.Cast<IDictionary<float, float>>().SelectMany(l => l).Select(p => new PointF(p.Key, p.Value)).ToArray();

        private struct PointF { public float X, Y; public PointF(float x, float y) { X = x; Y = y; } }

        [Fact]
        public void SwlPlot_ComparesLogs_WaterLevelIsDepthLessThePressureHead()
        {
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                IUnityContainer container = bootstrapper.Container;
                // English units are set before plotting, so the expected values stay in psi and
                // feet.
                container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().DefaultUnitType = UnitSystem.English;
                var swl = container.Resolve<HOOEDDEPEIPPMLACHOHKIHLEKACPPHNPLLHB>();
                var graph = new SingleLineGraph();
                swl.AttachToGraph(graph);
                int counts = 0;
                // The counter goes up once per change event, so two adds give 2.
                swl.DataPointsCountChanged += (s, e) => counts++;

                swl.AddLog(SwlLog("a", 100f, 20f, 14.7f));
                // Log b has no atmospheric pressure (NaN), which matters only for the types that
                // subtract it.
                swl.AddLog(SwlLog("b", 50f, 16f, float.NaN));
                // Both logs stay; their SWL points add up.
                Assert.Equal(2, swl.Logs.Count);
                Assert.Equal(2, swl.DataPointsCount);
                Assert.Equal(2, counts);

                // Measured pressure plots every log's reading against depth.
                swl.GraphType = SwlGraphType.MeasuredPressure;
                // The points follow the order in which the logs were added: a (depth 100) then b
                // (depth 50).
                Assert.Equal(new[] { 100f, 50f }, Points(graph).Select(p => p.X));
                Assert.Equal(new[] { 20f, 16f }, Points(graph).Select(p => p.Y));
                // True pressure takes off the atmosphere; a log without one draws nothing.
                swl.GraphType = SwlGraphType.TruePressure;
                // Only log a has a true pressure: 20 − 14.7 = 5.3. Single() checks that log b drew
                // no point.
                Assert.Equal(20f - 14.7f, Points(graph).Single().Y, 4);
                // Water level: depth less the head at 2.31 ft per psi.
                swl.GraphType = SwlGraphType.StaticWaterLevel;
                // Worked value: 100 − 5.3 × 2.31 = 100 − 12.243 = 87.757, compared to three
                // decimals.
                Assert.Equal(100f - (20f - 14.7f) * 2.31f, Points(graph).Single().Y, 3);
                // 42 is not a defined graph type.
                Assert.Throws<InvalidEnumArgumentException>(() => swl.GraphType = (SwlGraphType)42);

                // X is the depth, titled and in the unit of the depth column.
                var depth = container.Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth];
                // The title is the depth column's name, taken from the same lookup the plot reads.
                Assert.Equal(depth.Name, graph.XAxis.Text);
                Assert.Equal(swl.GraphTypeInfo.Name, graph.YAxis.Text);
                swl.DetachFromGraph();
                // Detaching also clears the plot's Graph reference.
                Assert.Null(swl.Graph);
            }
        }

        [Fact]
        public void SwlWindow_HidesTheFileCommands_AndClosesWhenTheMainWindowCloses()
        {
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                IUnityContainer container = bootstrapper.Container;
                Type program = typeof(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
                FieldInfo boot = program.GetField("bootstrapper", BindingFlags.NonPublic | BindingFlags.Static);
                FieldInfo settings = program.GetField("appSettings", BindingFlags.NonPublic | BindingFlags.Static);
                // The window's parts read the program's static bootstrapper, so the test's own
                // instance is put there.
                boot.SetValue(null, bootstrapper);
                var saved = new Dictionary<string, Func<object>>();
                // Settings writes land in "saved", which is how the window location is read back
                // below.
                settings.SetValue(null, Fake.Of<Fennoro.Apps.DisplayLog.IDLAppSettings>(saved));
                try
                {
                    var doc = container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
                    NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP swl = doc.HptSwlDoc;
                    OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN form = swl.GetForm();
                    // The same form is returned until it is closed.
                    Assert.Same(form, swl.GetForm());
                    Assert.Same(doc, form.Doc);
                    form.Show();
                    // The first menu item is File. Its first seven entries are checked in order.
                    var file = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
                    // New, Open, Open DAT, Save and Save As are hidden; Export and the rest stay.
                    Assert.Equal(new[] { false, false, false, false, false, true, true }, file.DropDownItems.Cast<ToolStripItem>().Take(7).Select(i => i.Available));
                    // The view's graph-type chooser sets the plot's type, in the order of the type table.
                    var view = form.Controls.OfType<EFHLBIBEGCOOEEHCHNNDMBCIEDCEEMINECAL>().Single();
                    // Choosing index 2 must set the plot to the third key of the resolved type
                    // table.
                    view.Controls.OfType<ComboBox>().Single().SelectedIndex = 2;
                    Assert.Equal(container.Resolve<PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL>().GraphTypes.Keys.ElementAt(2), swl.GraphType);
                    // A point's tool tip names its test and gives the plotted value under the graph type's name.
                    swl.AddLog(SwlLog("a", 100f, 20f, 14.7f));
                    swl.AddLog(SwlLog("b", 50f, 16f, 14.7f));
                    SingleLineGraph graph = view.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO();
                    // GraphLines[1] is log b's line, because it was added second. The context
                    // point has value 7.
                    var context = new GraphContext { ContextType = GraphContextType.GraphLine, ContextObject = graph.GraphLines[1], PriPoint = new System.Drawing.PointF(50f, 7f) };
                    // The expected tip starts with "Data Set: b" and ends, for example, with
                    // "<name>: 7.00 <unit symbol>". N2 gives two decimals.
                    string tip = graph.EDPKJBBMGHJJICDBFHKBGDEKJHENDHDAGOOC(graph, context);
                    Assert.StartsWith("Data Set: b\n", tip);
                    Assert.EndsWith(string.Format("{0}: {1:N2} {2}", swl.GraphTypeInfo.Name, 7f, container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().GetUnit(swl.GraphTypeInfo).Symbol), tip);
                    // A normal window's place goes to the settings.
                    form.WindowState = FormWindowState.Normal;
                    // The location is saved only while the window is in its normal state.
                    form.Location = new System.Drawing.Point(40, 30);
                    Assert.Equal(new System.Drawing.Point(40, 30), saved["HptSwlWindowLocation"]());
                    // The main window's closing notification closes the SWL window; the next request makes a new one.
                    NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.NLAEENJCBNGCJKGPMHKCOJGFGPLLNOOONLHH(null, EventArgs.Empty);
                    Assert.True(form.IsDisposed);
                    Assert.NotSame(form, swl.GetForm());
                }
                finally
                {
                    // Both static fields are cleared, so other tests don't reach this disposed
                    // bootstrapper or fake settings.
                    boot.SetValue(null, null);
                    settings.SetValue(null, null);
                }
            }
        }
    }
}
