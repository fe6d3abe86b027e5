/*
 * Lets a user pick seismic arrival times on stacked strike traces. The constructor adds one list
 * entry for each depth and strike direction that has strikes. Choosing an entry clears earlier
 * picks and redraws that entry's traces, with trace i drawn between y = -i+0.1 and y = -i+0.9. On
 * release of a left-button drag, the trace under the drag's midpoint and the time span it covers
 * decide which peak or trough sample is picked. That pick is stored per trace, marked on the graph
 * and summarised in the label. The context menu writes a chosen trace index back into the
 * sounding, and the comments button copies the summary to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fennoro.Log.Data.Seismic;
using Microsoft.Practices.ObjectBuilder2;
using SeismicData;
using Conversion;
using Analysis;
using GraphAnnotations;
using Localization;

namespace SeismicArrivals
{
    public class ArrivalPickForm : Form
    {
        /// <summary>
        /// Turns native depths into display depths for list text and for matching in ShowForm; the
        /// native value is kept separately as Candidate.Key.
        /// </summary>
        private UnitConverter depthConverter;
        private SeismicSounding horizonData;
        private Fennoro.Components.Graphing.SingleLineGraph graph;
        private Fennoro.Components.Graphing.ShearWaveAxis secondaryYAxis;
        private ComboBox arrivalStrikeSelectBox;
        private Label arrivalMessageLabel;
        private Button commentsButton;
        /// <summary>
        /// Channel index passed to every strike read when drawing traces, picking samples and
        /// placing markers.
        /// </summary>
        private int channel;
        /// <summary>
        /// Picks keyed by the trace's position in the selected candidate (0 is the top trace); a
        /// new pick on the same trace overwrites the old one, and all are cleared when the
        /// selection changes.
        /// </summary>
        private Dictionary<int, ArrivalAnalysis.DataPoint> selectedPoints;
        /// <summary>
        /// True only between a qualifying left mouse-down and the next mouse-up, while activeLine
        /// exists; GraphMouseMove relies on it before touching activeLine.
        /// </summary>
        private bool arrived;
        private LineAnnotation activeLine;

        public ArrivalPickForm(SeismicSounding horizon, UnitConverter seisTrace)
        {
            horizonData = horizon;
            depthConverter = seisTrace;
            selectedPoints = new Dictionary<int, ArrivalAnalysis.DataPoint>();

            SuspendLayout();
            MinimumSize = new Size(700, 700);
            //
            // graph
            //
            graph = new Fennoro.Components.Graphing.SingleLineGraph();
            // Nearly all user editing, zoom, autoscale and export permissions are switched off
            // below, so the axis ranges set in UpdateGraph stay as drawn.
            graph.UserPermissions.XAxis.FullAccess = false;
            graph.UserPermissions.YAxis.FullAccess = false;
            graph.UserPermissions.GraphAreas.Move = false;
            graph.UserPermissions.GraphAreas.Add = true;
            graph.YAxis.Visible = false;
            graph.UserPermissions.GraphAreas.AddLabels = false;
            graph.UserPermissions.GraphAreas.RemoveLabels = false;
            graph.UserPermissions.GraphAreas.EditLabels = false;
            graph.UserPermissions.AutoScale = false;
            graph.UserPermissions.Zoom = false;
            graph.UserPermissions.FullAccess = false;
            graph.UserPermissions.Legend.Edit = false;
            graph.UserPermissions.Lines.Edit = false;
            graph.UserPermissions.Export = false;
            graph.UserPermissions.GraphAreas.Edit = false;
            graph.UserPermissions.GraphAreas.Remove = false;
            graph.UserPermissions.GraphAreas.Resize = false;
            graph.UserPermissions.GraphAreas.Select = false;
            graph.UserPermissions.GraphAreas.AddAoR = false;
            graph.UserPermissions.GraphAreas.RemoveAoR = false;
            graph.UserPermissions.GraphAreas.SelectAoR = false;
            graph.Title.UnitText = StringTable.GetString(14494);
            graph.UserPermissions.GraphTitle = false;
            graph.Title.Exponent = 0;
            graph.Title.ExponentIsAuto = false;
            Controls.Add(graph);

            // The secondary y axis receives one label slot per trace from RenderDataPoints.
            secondaryYAxis = new Fennoro.Components.Graphing.ShearWaveAxis(graph, Fennoro.Components.Graphing.AxisType.YAxis, Fennoro.Components.Graphing.AxisSide.Secondary);
            graph.SetCustomAxis(secondaryYAxis);

            graph.ContextMenuOpening += GraphContextMenuOpening;
            graph.MouseDown += GraphMouseDown;
            graph.MouseMove += GraphMouseMove;
            graph.MouseUp += GraphMouseUp;

            //
            // arrivalStrikeSelectBox
            //
            arrivalStrikeSelectBox = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = StringTable.GetString(14516) };
            arrivalStrikeSelectBox.SelectedIndexChanged += ArrivalStrikeSelectBoxSelectedIndexChanged;
            Controls.Add(arrivalStrikeSelectBox);

            // Each depth adds at most two entries, Left before Right, and only for a direction
            // with at least one strike; a depth with neither adds nothing.
            foreach (float undepth in horizon.Depths)
            {
                // The converted depth is shown and matched in ShowForm, while the native undepth
                // is kept as the key for indexing horizonData.
                float depth = (float)depthConverter.ConvertFromNative(undepth);
                var strikes = horizon[undepth];

                var left = strikes.Lefts;
                if (left != null && left.Count() > 0)
                {
                    arrivalStrikeSelectBox.Items.Add(new Candidate(depth, left, StrikeDirection.Left, undepth));
                }
                var right = strikes.Rights;

                if (right != null && right.Count() > 0)
                {
                    arrivalStrikeSelectBox.Items.Add(new Candidate(depth, right, StrikeDirection.Right, undepth));
                }
            }

            //
            // arrivalMessageLabel
            //
            arrivalMessageLabel = new Label();
            arrivalMessageLabel.AutoSize = true;
            arrivalMessageLabel.Location = new Point(15, 15);
            Controls.Add(arrivalMessageLabel);

            // Setting the index raises SelectedIndexChanged, which draws the first trace. When no
            // depth has any strikes the list is empty and nothing is selected.
            if (arrivalStrikeSelectBox.Items.Count > 0)
                arrivalStrikeSelectBox.SelectedIndex = 0;

            //
            // commentsButton
            //
            commentsButton = new Button() { Text = StringTable.GetString(14528) };
            commentsButton.Click += CommentsButtonClick;
            Controls.Add(commentsButton);
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the custom menu on each opening, offering an item only when the click lands on
        /// a graph area or line that maps to an existing trace.
        /// </summary>
        private void GraphContextMenuOpening(object sender, EventArgs e)
        {
            GraphContext context = graph.CurrentContext;
            List<ToolStripItem> menuItems = graph.CustomMenuItems;
            menuItems.Clear();
            if (context.Type == Fennoro.Components.Graphing.GraphContextType.GraphArea || context.Type == Fennoro.Components.Graphing.GraphContextType.GraphLine)
            {
                // Maps the clicked y back to a trace: y = -1.3 gives ceil(1.3) = 2, and y = 0.5
                // gives ceil(-0.5) = 0; y above 1 gives a negative index and no item.
                int index = (int)Math.Ceiling((double)(-context.Location.Y));
                if (index < 0) { return; }
                if (arrivalStrikeSelectBox.SelectedItem == null) { return; }
                Candidate selection = (Candidate)arrivalStrikeSelectBox.SelectedItem;
                if (selection.Strikes.Count() <= index) { return; }
                menuItems.Add(new ToolStripMenuItem(StringTable.GetString(14540), null, (s, args) =>
                {
                    // The handler uses the selection and index captured when the menu opened, then
                    // raises CandidateStrikesChanging so subscribers can react.
                    horizonData[selection.Key].SetIndex(selection.Direction, index);
                    CandidateStrikesChanging?.Invoke(this, EventArgs.Empty);
                }));
            }
        }

        /// <summary>
        /// Draws one line per strike of the selected candidate, with x as time in seconds relative
        /// to the trigger and y scaled into that strike's band.
        /// </summary>
        private void UpdateGraph()
        {
            graph.GraphLines.Clear();
            if (arrivalStrikeSelectBox.SelectedItem == null) { return; }
            Candidate selection = (Candidate)arrivalStrikeSelectBox.SelectedItem;
            int i = 0;
            foreach (var strike in selection.Strikes)
            {
                float j = 0;
                var newLine = graph.GraphLines.Add();
                newLine.UseAltY = true;
                // Scales each sample into 0.1..0.9 and shifts it down by the trace number: with
                // min -2, max 6 and sample 2 on trace 1, (2+2)*0.8/8 - 1 + 0.1 = -0.5.
                float min = strike.GetMin(channel);
                float diff = strike.GetMax(channel) - min;
                // A flat trace would divide by zero; with diff 1 every sample lands on the band
                // floor -i+0.1.
                if (diff == 0)
                {
                    diff = 1;
                }
                foreach (var sample in strike.GetChannelData(channel))
                {
                    // Sample 50 at 1000 samples per second with 0.01 s pretrigger gives 0.05 -
                    // 0.01 = 0.04 s.
                    float time = j / strike.SampleRate - strike.PretriggerTime;
                    newLine.Add(time, (sample - min) * 0.8f / diff - i + 0.1f);
                    j++;
                }
                i++;
            }
            // When run, the axes span 1 down to -count+1 with grid spacing 1, one grid cell per
            // trace.
            if (graph.YAxis.Max >= 0)
            {
                graph.AutoScale();
                graph.AltYAxis.Max = 1;
                graph.YAxis.Max = 1;
                graph.GridYSpacing = 1;
                graph.AltYAxis.Min = -i + 1;
                graph.YAxis.Min = -i + 1;
            }
            graph.Invalidate();
        }

        /// <summary>
        /// Ends a drag: finds the trace and sample window under the line, picks a sample and then
        /// removes the line whether or not a pick was made.
        /// </summary>
        private void GraphMouseUp(object sender, MouseEventArgs e)
        {
            if (activeLine != null)
            {
                Candidate? selection = arrivalStrikeSelectBox.SelectedItem as Candidate?;
                IEnumerable<StrikeData> strikes = selection?.Strikes;
                PointF pointA = activeLine.PointA;
                float y = pointA.Y;
                pointA = activeLine.PointB;
                // The trace comes from the mean y of both ends: a mean of -1.3 gives floor(-1.3) =
                // -2, so trace 2; any mean at or above 0 gives trace 0.
                int move = Math.Abs((int)Math.Floor(Math.Min(((y + pointA.Y) / 2), 0)));
                if (strikes != null)
                {
                    // A trace number past the last strike yields null and no pick.
                    StrikeData strike = strikes.Skip(move).FirstOrDefault();
                    if (strike != null)
                    {
                        // Pairs every sample with its index, value and time, using the same time
                        // formula as UpdateGraph.
                        var datum = strike.GetChannelData(channel).Select((val, ind) => new ArrivalAnalysis.DataPoint(ind, val, (float)ind / strike.SampleRate - strike.PretriggerTime));
                        pointA = activeLine.PointA;
                        float x = pointA.X;
                        pointA = activeLine.PointB;
                        // Converts the drag's time extent to sample indices, truncating toward
                        // zero: 0.02 s with 0.01 s pretrigger at 1000 per second gives index 30.
                        int initialStart = (int)((Math.Min(x, pointA.X) + strike.PretriggerTime) * strike.SampleRate);
                        int maxTimeIndex;
                        pointA = activeLine.PointA;
                        float a = pointA.X;
                        pointA = activeLine.PointB;
                        maxTimeIndex = (int)((Math.Max(a, pointA.X) + strike.PretriggerTime) * strike.SampleRate);
                        // Clamps the window to the trace so a drag past either end still selects
                        // real samples.
                        initialStart = Math.Max(initialStart, 0);
                        maxTimeIndex = Math.Min(maxTimeIndex, datum.Count() - 1);
                        // SkipWhile and TakeWhile rely on DataIndex rising in sample order.
                        var newRange = datum.SkipWhile(item => item.DataIndex < initialStart).TakeWhile(item => item.DataIndex <= maxTimeIndex);
                        if (newRange.Any())
                        {
                            // The middle sample of the window, e.g. index 2 of 5 samples, decides
                            // whether the window is treated as a peak.
                            var averagePoint = newRange.Skip(newRange.Count() / 2).First();
                            // If the middle value is at least both end values, the largest sample
                            // is picked; otherwise the smallest. On ties the earliest sample is
                            // kept.
                            if ((averagePoint.Value >= newRange.First().Value) && ((averagePoint.Value >= newRange.Last().Value)))
                            {
                                // Starting at negative infinity makes the first sample replace it;
                                // the variable ends up holding the largest value.
                                var minVal = new ArrivalAnalysis.DataPoint(-1, float.NegativeInfinity, float.NaN);
                                if (newRange != null)
                                {
                                    foreach (var dp in newRange)
                                    {
                                        if (dp.Value > minVal.Value)
                                            minVal = dp;
                                    }
                                }
                                SetArrivalPoint(move, minVal);
                            }
                            else
                            {
                                var maxVal = new ArrivalAnalysis.DataPoint(-1, float.PositiveInfinity, float.NaN);
                                foreach (var dp in newRange)
                                {
                                    if (dp.Value < maxVal.Value)
                                        maxVal = dp;
                                }
                                SetArrivalPoint(move, maxVal);
                            }
                        }
                    }
                }
                arrived = false;
                graph.RemoveAnnotation(activeLine);
                activeLine.Dispose();
                activeLine = null;
            }
        }

        /// <summary>
        /// While dragging, moves the free end of the line to the cursor in data coordinates.
        /// </summary>
        private void GraphMouseMove(object sender, MouseEventArgs e)
        {
            if (arrived)
            {
                var p = graph.GetContext(e.Location);
                activeLine.PointB = new PointF(p.Location.X, p.AltLocation.Y);
            }
        }

        /// <summary>
        /// Starts a drag only for the left button in the default mouse mode over a graph area; both
        /// ends begin at the press point.
        /// </summary>
        private void GraphMouseDown(object sender, MouseEventArgs e)
        {
            if (graph.MouseMode == Fennoro.Components.Graphing.MouseMode.Default &&
                e.Button == MouseButtons.Left && graph.GetContext(e.Location).GraphArea != null)
            {
                arrived = true;
                var p = graph.GetContext(e.Location);
                // Uses the alternate y axis because traces and annotations are drawn with UseAltY.
                var temp = new PointF(p.Location.X, p.AltLocation.Y);
                activeLine = new LineAnnotation
                {
                    PointA = temp,
                    PointB = temp,
                    UseAltY = true
                };
                graph.AddAnnotation(activeLine);
            }
        }

        public event EventHandler CandidateStrikesChanging;

        /// <summary>
        /// Preselects the entry whose display depth equals that of depthKey, which is the Left
        /// entry when both exist, then shows the form modally.
        /// </summary>
        public DialogResult ShowForm(int depthKey)
        {
            float convertedDepth = (float)depthConverter.ConvertFromNative(horizonData[depthKey].Depth);
            var i = arrivalStrikeSelectBox.Items.Cast<Candidate>().Where(x => x.Depth == convertedDepth).FirstOrDefault();
            arrivalStrikeSelectBox.SelectedItem = i;
            return ShowDialog();
        }

        /// <summary>
        /// Builds a text summary of the selected entry, pick statistics and each pick, and places
        /// it on the clipboard.
        /// </summary>
        private void CommentsButtonClick(object sender, EventArgs e)
        {
            if (arrivalStrikeSelectBox.SelectedItem == null) { return; }
            var strike = (Candidate)arrivalStrikeSelectBox.SelectedItem;
            var comment = new StringBuilder(strike.Text);
            // Appending a newline through AppendLine leaves a blank line after the entry text.
            comment.AppendLine(Environment.NewLine);
            // Puts each comma-separated part of the statistics label on its own line.
            foreach (var s in arrivalMessageLabel.Text.Split(','))
            {
                comment.AppendLine(s.Trim().Replace(StringTable.GetString(14564), StringTable.GetString(14572)));
            }
            comment.AppendLine();
            foreach (var item in selectedPoints)
            {
                // Key + 1 turns the zero-based trace position into a one-based trace number.
                comment.AppendLine(string.Format(StringTable.GetString(14578), item.Key + 1, item.Value.Time));
            }
            Clipboard.SetText(comment.ToString());
        }

        /// <summary>
        /// Stores or replaces the pick for one trace, then refreshes the statistics label and
        /// markers from all current picks.
        /// </summary>
        private void SetArrivalPoint(int index, ArrivalAnalysis.DataPoint dp)
        {
            if (selectedPoints.ContainsKey(index))
            {
                selectedPoints[index] = dp;
            }
            else
            {
                selectedPoints.Add(index, dp);
            }

            float minDataVal = selectedPoints.Values.Min(x => x.Time);
            float max = selectedPoints.Values.Max(x => x.Time);
            float avg = selectedPoints.Values.Average(x => x.Time);
            // Population standard deviation, dividing by the pick count: times 1 and 3 give mean 2
            // and deviation 1.
            double dev = Math.Sqrt(selectedPoints.Values.Select(x => Math.Pow(x.Time - avg, 2)).Average());
            arrivalMessageLabel.Text = string.Format(StringTable.GetString(14622), minDataVal, max, avg, dev);
            RenderDataPoints();
        }

        /// <summary>
        /// Redraws pick markers and axis labels from selectedPoints; ClearAnnotations also removes
        /// any drag line still on the graph.
        /// </summary>
        private void RenderDataPoints()
        {
            graph.ClearAnnotations();

            if (selectedPoints.Count == 0)
            {
                secondaryYAxis.Labels = null;
                return;
            }

            foreach (var item in selectedPoints)
            {
                Candidate selection = (Candidate)arrivalStrikeSelectBox.SelectedItem;
                StrikeData strike = selection.Strikes.Skip(item.Key).First();
                strike.GetChannelData(channel);
                float depth = item.Value.Value;
                float minY = strike.GetMin(channel);
                float diffY = strike.GetMax(channel) - minY;
                if (diffY == 0)
                {
                    diffY = 1;
                }
                // Uses the same scaling as UpdateGraph so each marker sits on its trace.
                float y = (depth - minY) * 0.8f / diffY - item.Key + 0.1f;

                var annotation = new PointAnnotation(); annotation.Location = new PointF(item.Value.Time, y); annotation.Size = 8; annotation.UseAltY = true;
                graph.AddAnnotation(annotation);
            }
            // One label slot per trace; traces without a pick keep a null slot.
            string[] labelArray = new string[((Candidate)arrivalStrikeSelectBox.SelectedItem).Strikes.Count()];
            selectedPoints.ForEach(kvp => labelArray[kvp.Key] = string.Format(StringTable.GetString(105808), kvp.Value.Time));
            secondaryYAxis.Labels = labelArray;
            graph.Invalidate();
        }

        /// <summary>
        /// Old picks must be cleared before the new traces are drawn, because their keys refer to
        /// positions in the previous entry.
        /// </summary>
        private void ArrivalStrikeSelectBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            selectedPoints.Clear();
            RenderDataPoints();
            UpdateGraph();
        }

        /// <summary>
        /// The constant 60 covers four 15-pixel gaps: above the list, between list and graph,
        /// between graph and button, and below the button.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs a)
        {
            arrivalStrikeSelectBox.Location = new Point(ClientRectangle.Right - 15 - arrivalStrikeSelectBox.Width, 15);
            graph.Top = arrivalStrikeSelectBox.Bottom + 15;
            graph.Left = 15;
            graph.Height = ClientRectangle.Height - 60 - arrivalStrikeSelectBox.Height - commentsButton.Height;
            graph.Width = ClientRectangle.Width - 30;
            commentsButton.Location = new Point(ClientRectangle.Width / 2 - commentsButton.Width / 2, graph.Bottom+15);
            base.OnLayout(a);
        }

        /// <summary>
        /// One list entry: the strikes for one depth and direction, with display text and the
        /// native depth key.
        /// </summary>
        private struct Candidate
        {
            public Fennoro.Log.Data.Seismic.StrikeDirection Direction { get; set; }

            private IEnumerable<StrikeData> _Strikes;

            public float Depth { get; set; }

            public string Text { get;  private set; }
	
            /// <summary>
            /// Native depth, used to index horizonData in the context menu action.
            /// </summary>
            public float Key { get; set; }

            public IEnumerable<StrikeData> Strikes
            {
                get { return this._Strikes; }
                set { this._Strikes = value; }
            }

            public Candidate(float Depth, IEnumerable<StrikeData> collection, StrikeDirection direction, float key)
                : this()
            {
                this.Depth = Depth;
                this.Direction = direction;
                // The count suffix is added only when there is more than one strike.
                Text = string.Format(StringTable.GetString(105742), Depth, direction, (collection.Count() > 1 ? string.Format(StringTable.GetString(105778), collection.Count()) : ""));
                Strikes = collection;
                Key = key;
            }
        }
    }
}
