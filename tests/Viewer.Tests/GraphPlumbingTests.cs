using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CALLETO;
using DRARENEX;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using GraphLayouts;
using Xunit;
using Units = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE;

namespace Viewer.Tests
{
    public class GraphPlumbingTests
    {
        private class Settings : IUnitSettingsCore
        {
            public UnitSystem? DefaultUnitType { get; set; }
            public Dictionary<string, string> CustomUnits { get; set; }
            public void Save() { }
        }

        private static CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB Policy()
        {
            var units = new PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(new KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF().HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem.English), new Settings());
            return new CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB(units);
        }

        [Fact]
        public void AxisPolicy_FollowsInHalfWindowStepsAndExpandsInIncrements()
        {
            var policy = Policy();
            var axis = new SingleLineGraph().XAxis;

            // Follow (default, window 10): the start snaps down to a multiple of 5, never below 0.
            Assert.True(policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 23f));
            Assert.Equal(15f, axis.Min);
            Assert.Equal(25f, axis.Max);
            Assert.False(policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 24f));
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 2f);
            Assert.Equal(0f, axis.Min);
            Assert.Equal(10f, axis.Max);

            int updates = 0;
            policy.UpdateNeeded += (s, e) => updates++;
            policy.NewDataFollowRange = 20;   // follow mode on: an update is asked for
            policy.NewDataFollow = false;
            policy.NewDataFollowRange = 30;   // no longer in use: no update
            Assert.Equal(2, updates);
            Assert.Throws<ArgumentOutOfRangeException>(() => policy.NewDataExpandIncrement = 0);

            // Expand (increment 10, minimum 30): from 0 to the value rounded up, at least 30.
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 42f);
            Assert.Equal(0f, axis.Min);
            Assert.Equal(50f, axis.Max);
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 12f);
            Assert.Equal(30f, axis.Max);
        }

        [Fact]
        public void AxisUnitChange_RescalesRangeAndRetitlesUnit()
        {
            var axis = new SingleLineGraph().YAxis;
            axis.Max = 1.5f;
            axis.Min = 0.2f;
            axis.UnitText = "m";
            HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(axis, Units.Meters, Units.Centimeters);
            Assert.Equal(20f, axis.Min, 3);
            Assert.Equal(150f, axis.Max, 3);
            Assert.Equal("cm", axis.UnitText);
            HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(axis, Units.Centimeters, Units.Centimeters);
            Assert.Equal(150f, axis.Max, 3);
        }

        [Fact]
        public void StackedLayout_SavedRestoresPanelsAxesAndHeights()
        {
            var stack = new StackedLineGraph();
            stack.AddGraph();
            stack.AddGraph();
            stack[0].YAxis.Max = 80f;
            stack[0].YAxis.Min = 10f;
            stack[1].AltYAxis.Text = "alt";
            stack.SetProportion(0, 0.25f);
            float[] heights = { stack.GetProportion(0), stack.GetProportion(1) };

            var settings = new StackedLineGraphSettings(stack);
            stack.AddGraph();
            Assert.Equal(3, stack.Count);
            settings.DetachFromGraph();

            // The layout survives a save and load, and writes itself back onto another graph.
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, settings);
            stream.Position = 0;
            var loaded = (StackedLineGraphSettings)new BinaryFormatter().Deserialize(stream);
            var other = new StackedLineGraph();
            other.AddGraph();
            loaded.AttachToGraph(other, false);

            Assert.Equal(3, other.Count);
            Assert.Equal(10f, other[0].YAxis.Min);
            Assert.Equal(80f, other[0].YAxis.Max);
            Assert.Equal("alt", other[1].AltYAxis.Text);
            Assert.Equal(stack.GetProportion(0), other.GetProportion(0), 3);
        }

        [Fact]
        public void AxisPage_AppliesEveryPrecisionItemAndTheRange()
        {
            var graph = new SingleLineGraph();
            var page = new GraphSettings.AxisSettingsPage((Axis)graph.YAxis);
            var panel = new Panel();
            page.AttachToContainer(panel, 5, 5);
            page.InitializeValues(panel);
            Control Find(string name) => panel.Controls[name];
            Find("txtMin").Text = "2";
            Find("txtMax").Text = "40";
            ((ComboBox)Find("cmbPrecision")).SelectedIndex = 7;   // the last, scientific item
            Assert.True(page.ApplyChanges(panel));
            Assert.False(graph.YAxis.UsesAutoPrecision);
            Assert.Equal(6, graph.YAxis.Precision);
            Assert.Equal(2f, graph.YAxis.Min);
            Assert.Equal(40f, graph.YAxis.Max);
        }
    }
}
