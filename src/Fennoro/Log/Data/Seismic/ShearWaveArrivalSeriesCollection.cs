using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// The arrival pick series of a shear-wave log, all at the source's horizontal offset. Adding
    /// or removing a series raises CollectionChanged; a change of a series' picks or settings
    /// raises SetChanged, and of its point or line visibility SetVisibilityChanged.
    /// </summary>
    public class ShearWaveArrivalSeriesCollection : IEnumerable<ShearWaveArrivalPointCollection> {
        private readonly List<ShearWaveArrivalPointCollection> series = new List<ShearWaveArrivalPointCollection>();
        private float horizontalOffset;

        public event EventHandler CollectionChanged;
        public event EventHandler<BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC> SetChanged;
        public event EventHandler<BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC> SetVisibilityChanged;

        public int Count {
            get { return series.Count; }
        }

        /// <summary>True when some series holds a pick.</summary>
        public bool HasData {
            get { return series.Any(s => s.HasData); }
        }

        /// <summary>Starts over with one empty series.</summary>
        public void Init(float offset) {
            Init(new ShearWaveArrivalPointCollection[0], offset);
        }

        /// <summary>Starts over with copies of the saved series (one empty series when none).</summary>
        public void Init(IEnumerable<ShearWaveArrivalPointCollection> lines, float offset) {
            foreach (var s in series) Detach(s);
            series.Clear();
            horizontalOffset = offset;
            foreach (var line in lines) Attach(new ShearWaveArrivalPointCollection(line, offset));
            if (series.Count == 0) Attach(new ShearWaveArrivalPointCollection(offset));
            OnCollectionChanged();
        }

        public void AddSeries() {
            Attach(new ShearWaveArrivalPointCollection(horizontalOffset));
            OnCollectionChanged();
        }

        public void RemoveSeries(int index) {
            Detach(series[index]);
            series.RemoveAt(index);
            OnCollectionChanged();
        }

        /// <summary>Sets (or with NaN clears) a series' arrival time at a depth.</summary>
        public void SetSeriesTime(int index, float depth, float time) {
            series[index].SetTime(depth, time);
        }

        /// <summary>The interval velocities of each series, in series order.</summary>
        public IEnumerable<IEnumerable<ShearWaveVelocityObject>> GetVelocityTable() {
            return series.Select(s => s.GetVelocities()).ToList();
        }

        public IEnumerator<ShearWaveArrivalPointCollection> GetEnumerator() {
            return series.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        private void Attach(ShearWaveArrivalPointCollection s) {
            series.Add(s);
            s.PointsChanged += OnSeriesPointsChanged;
            s.PropertyChanged += OnSeriesPropertyChanged;
        }

        private void Detach(ShearWaveArrivalPointCollection s) {
            s.PointsChanged -= OnSeriesPointsChanged;
            s.PropertyChanged -= OnSeriesPropertyChanged;
        }

        private void OnSeriesPointsChanged(object sender, EventArgs e) {
            Raise(SetChanged, (ShearWaveArrivalPointCollection)sender);
        }

        private void OnSeriesPropertyChanged(object sender, PropertyChangedEventArgs e) {
            bool visibility = e.PropertyName == nameof(ShearWaveArrivalPointCollection.ShowPoints)
                || e.PropertyName == nameof(ShearWaveArrivalPointCollection.ShowLines);
            Raise(visibility ? SetVisibilityChanged : SetChanged, (ShearWaveArrivalPointCollection)sender);
        }

        private void Raise(EventHandler<BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC> handler, ShearWaveArrivalPointCollection s) {
            if (handler != null) handler(this, new BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC(s, series.IndexOf(s)));
        }

        private void OnCollectionChanged() {
            var handler = CollectionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Tells which arrival series changed and its position.
    /// </summary>
    public class BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC : EventArgs {
        public BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC(ShearWaveArrivalPointCollection series, int index) {
            Series = series;
            Index = index;
        }

        public ShearWaveArrivalPointCollection Series { get; private set; }

        public int Index { get; private set; }
    }
}
