/*
 * Builds a depth-sorted pressure profile from two sources: nodes the user edits in an observable
 * collection, and the averaged pressure at the SWL row of the dissipation log's cases at each
 * depth. Initialize must run once first to bind the parent log. After that, user edits and SWL
 * changes only mark the cached profile dirty and raise PressureNodesChanged. The PressureNodes
 * getter rebuilds the profile on its next read, starting with a sea-level node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI {
    public class PressureNodeProfile : IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF
    {
        private bool initialized;
        private bool pressureNodesDirty;
        private IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> pressureNodes;
        private System.Collections.ObjectModel.ObservableCollection<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> userPressureNodes;
        private FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH parentLog;
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK dissipationLog;
        private EventHandler pressureNodesChanged;      

        /// <summary>
        /// Starts dirty so the first read of PressureNodes builds the list; any add, remove or
        /// replace in the user collection invalidates the cache.
        /// </summary>
        public PressureNodeProfile() 
        {
            pressureNodesDirty = true;
            userPressureNodes = new System.Collections.ObjectModel.ObservableCollection<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>();
            userPressureNodes.CollectionChanged += PressureNodesChangedHandler;
        }

        /// <summary>
        /// Accepts only one call, with a non-null log, and returns this for chaining. It must
        /// precede any read of PressureNodes, since the rebuild reads parentLog. Without a
        /// dissipation log, only user nodes are used.
        /// </summary>
        public PressureNodeProfile Initialize(FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH log)
        {
            if (log == null)
            {
                throw new ArgumentNullException();
            }
            if (initialized)
            {
                throw new InvalidOperationException();
            }
            initialized = true;
            parentLog = log;
            dissipationLog = log.DissipationLog;
            if (dissipationLog != null)
            {
                dissipationLog.SwlPointsChanged += SwlPointsChangedHandler;
            }

            return this;
        }

        public FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog {
            get { return parentLog; }
        }      

        public event EventHandler PressureNodesChanged { 
            add { pressureNodesChanged += value; }
            remove { pressureNodesChanged -= value; }
        }

        /// <summary>
        /// Returns the live collection, not a copy, so each change callers make through it raises
        /// PressureNodesChanged.
        /// </summary>
        public IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> GetUserPressureNodes()
        {
            return userPressureNodes;
        }

        public IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> PressureNodes
        {
            get
            {
                if (pressureNodesDirty)
                {
                    updatePressureNodes();
                }
                return pressureNodes;
            }
        }

        /// <summary>
        /// Returns the value used as pressure from the first user node whose depth value is exactly
        /// zero; NaN when none is.
        /// </summary>
        public float GetSurfacePressure()
        {
            foreach (NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB node in userPressureNodes)
            {
                if (0.0f == node.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE)
                {
                    return node.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF;
                }
            }

            return float.NaN;
        }

        /// <summary>
        /// Marks the cache dirty before notifying, so handlers that read PressureNodes get a
        /// rebuilt list.
        /// </summary>
        protected virtual void OnPressureNodesChanged()
        {
            pressureNodesDirty = true;

            if (null != pressureNodesChanged)
            {
                pressureNodesChanged(this, EventArgs.Empty);
            }
        }

        private void updatePressureNodes()
        {
            pressureNodesDirty = false;

            // A NaN atmospheric value falls back to 0 as the sea-level start pressure.
            float startPressurePsi = parentLog.AtmosphericPsi;
            if (float.IsNaN(startPressurePsi))
            {
                startPressurePsi = 0.0f;
            }

            List<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> list = new List<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>();
      
            Func<float, float> roundDepth = (d) =>
                {
                    // Snaps to the nearest multiple of 0.05, e.g. 1.237 / 0.05 = 24.74, which
                    // rounds to 25 and gives 1.25; shared rounding lets log and user depths
                    // compare equal.
                    return (float)Math.Round(d / 0.05) * 0.05f;     // round to nice value
                };

            // Convert user pressure nodes into measurement points
            IList<MeasurementPoint> userNodes = (
                userPressureNodes.Select(spn => new MeasurementPoint
                {
                    Depth = roundDepth(spn.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE),
                    Pressure = spn.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF,
                    IsUserPoint = true
                })).ToList();

            // Pairs each case group with Depths at the same index, so Depths needs at least as
            // many entries as Cases. Groups without an SWL mark give NaN and are dropped, and a
            // user point at the same rounded depth replaces a log point.
            IEnumerable<MeasurementPoint> upd = (dissipationLog != null) ?
                dissipationLog.Cases     // Перебираем случаи в кейсе
                    .Select((cd, ind) => new MeasurementPoint
                    {
                        Depth = roundDepth(dissipationLog.Depths[ind]),
                        Pressure = AverageSwlPressure(cd)
                    })
                    .Where(r => !float.IsNaN(r.Pressure))
                    .Where(r => !userNodes.Any(u => r.Depth == u.Depth))
                : Enumerable.Empty<MeasurementPoint>();

            IList<MeasurementPoint> points = (
                upd.Concat(userNodes) // Объединяем точки с точками пользователя
                .OrderBy(r => r.Depth)  // Упорядочиваем по измерению
            ).ToList();

            // Check first node  
            int pointOffset = 0;
            // A point at depth 0 supplies the start pressure and is skipped, since the sea-level
            // node already sits there.
            if ((points.Count > 0) && (points[0].Depth == 0.0f))
            {
                startPressurePsi = points[0].Pressure;
                pointOffset = 1;
            }

            list.Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(0.0f, startPressurePsi, 0.0f, false)); // Start pressure, sea level

            // The last point has no successor, so it takes
            // list[1].JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG when at least two nodes exist, else 0.
            if (points.Count > pointOffset)
            {
                // Traces back to where pressure equals the start pressure: depth 10, pressure 5,
                // start 0 gives 10 - 5 * 2.31 = -1.55. The node is added only if it lies at least
                // 0.05 shallower than the point.
                float firstDepth = (points[pointOffset].Depth - (points[pointOffset].Pressure - startPressurePsi) * 2.31f); // Вычисляем глубину при 0 давления
                if (points[pointOffset].Depth - firstDepth >= 0.05f)
                {
                    list.Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(
                        firstDepth, startPressurePsi,
                        CalculateSlope(firstDepth, startPressurePsi,
                            points[pointOffset].Depth, points[pointOffset].Pressure),
                        points[pointOffset].IsUserPoint
                    ));
                }

                // Добавляем остальные точки
                for (var i = pointOffset; i < (points.Count - 1); ++i)
                {
                    // The loop stops before the last point because each slope looks ahead to i +
                    // 1.
                    list.Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(
                        points[i].Depth,
                        points[i].Pressure,
                        CalculateSlope(points[i].Depth, points[i].Pressure, points[i + 1].Depth, points[i + 1].Pressure),
                        points[i].IsUserPoint
                    ));
                }

                // Добавляем последнюю точку
                list.Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(points[points.Count - 1].Depth, points[points.Count - 1].Pressure,
                    list.Count >= 2 ? list[1].JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG : 0.0f,
                    points[points.Count - 1].IsUserPoint
                ));
            }

            // Cached read-only, so callers cannot alter the list between rebuilds.
            pressureNodes = list.AsReadOnly();
        }

        private float CalculateSlope(float depth1, float pressure1, float depth2, float pressure2)
        {
            return (pressure2 - pressure1) / (depth2 - depth1);
        }

        private float AverageSwlPressure(IEnumerable<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> cases)
        {
            // Only cases with an SWL row count; the method averages their Hpt values at that row,
            // and NaN (no qualifying case) is filtered out by the caller.
            var gcases = cases.Where(c => c.SwlPointIndex >= 0);  // Выбираем случаи в которых есть отметка SWL
            if (!gcases.Any())
            {
                return float.NaN;
            }

            return gcases.Select(c => c.DataTable[c.SwlPointIndex].GetColumn(Fennoro.Log.Data.ColumnType.Hpt)).Average();
        }

        private void PressureNodesChangedHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPressureNodesChanged();
        }

        /// <summary>
        /// SWL changes alter the averaged log points, so they invalidate the profile the same way
        /// user edits do.
        /// </summary>
        private void SwlPointsChangedHandler(object sender, EventArgs e)
        {
            OnPressureNodesChanged();
        }

        private struct MeasurementPoint
        {
            public float Depth;
            public float Pressure;
            public bool IsUserPoint;
        }
    }
}
