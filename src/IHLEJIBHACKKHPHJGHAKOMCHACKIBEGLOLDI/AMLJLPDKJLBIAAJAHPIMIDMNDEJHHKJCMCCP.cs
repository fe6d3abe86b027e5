using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The all-tests graph of the dissipation window: every test taken at the selected depth drawn
    /// as one line of the selected value type against time, so the tests at a depth can be
    /// compared. The single-case graph (MNKGDPLC…) shows one test with its SWL mark; this one shares
    /// its value-type default, its graph settings and its log grapher.
    /// </summary>
    public class AMLJLPDKJLBIAAJAHPIMIDMNDEJHHKJCMCCP : HCMHEIJNABBIGCMKFEEPCFMMOLIJDMJKDAPK, JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM, IDisposable
    {
        private MELTALIO.IXYGraph attachedGraph;

        private KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;

        private int depthIndex;

        private GraphLayouts.LineGraphSettings graphProperties;

        private DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo;

        private CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG logGrapher;

        private bool disposed;

        public AMLJLPDKJLBIAAJAHPIMIDMNDEJHHKJCMCCP(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK source) : base(source)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        private DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB ColumnsInfo =>
            columnsInfo ?? (columnsInfo = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>());

        private CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG LogGrapher =>
            logGrapher ?? (logGrapher = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG>());

        public MELTALIO.IXYGraph Graph => attachedGraph;

        public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            get { return valueType; }
            set
            {
                valueType = value;
                DrawGraph();
            }
        }

        public int DepthInd
        {
            get { return depthIndex; }
            set
            {
                if (value < 0 || value >= Cases.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                depthIndex = value;
                DrawGraph();
            }
        }

        public void AttachToGraph(MELTALIO.IXYGraph graph)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            if (attachedGraph != null)
            {
                DetachFromGraph();
            }
            if (valueType == null)
            {
                valueType = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.SWL];
            }
            if (graphProperties == null)
            {
                graphProperties = new GraphLayouts.LineGraphSettings(graph);
            }
            else
            {
                graphProperties.AttachToGraph(graph, false);
            }
            attachedGraph = graph;
            graph.XAxis.Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52400);
            graph.XAxis.UnitText = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(52412);
            DrawGraph();
            graph.AutoScale();
        }

        public void DetachFromGraph()
        {
            if (disposed || attachedGraph == null)
            {
                return;
            }
            graphProperties.DetachFromGraph();
            attachedGraph.GraphLines.Clear();
            attachedGraph = null;
        }

        /// <summary>
        /// Redraws one line per test at the selected depth; nothing is drawn while detached.
        /// </summary>
        private void DrawGraph()
        {
            if (attachedGraph == null || valueType == null || Cases == null || Cases.Count == 0)
            {
                return;
            }
            MELTALIO.IGraphLineCollection graphLines = attachedGraph.GraphLines;
            graphLines.Clear();
            foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI test in Cases[depthIndex])
            {
                MELTALIO.IGraphLine graphLine = graphLines.Add();
                LogGrapher.PopulateGraphLine(graphLine, test, valueType);
                graphLine.Name = test.Name;
            }
            attachedGraph.YAxis.Text = valueType.Name;
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            DetachFromGraph();
            graphProperties?.Dispose();
            disposed = true;
        }
    }
}
