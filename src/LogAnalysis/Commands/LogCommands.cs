/*
 * Five commands built on a shared command base act on log data. One copies detector entries and
 * compound, concentration and flow values from a source log to a target log. One reloads a view's
 * log from a repository by the view's log time. The others set or clear user baseline and peak
 * marks for the view's selected detector, keyed by its column type. Commands holding a view get it
 * through Init or WithView, and Execute uses it without a null check, so that call must come
 * first.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LogAnalysis.Commands {
    public class CopyLogInfoCommand : Commanding.CommandBase {
        private Data.LogFile source;

        private Data.LogFile target;

        public Data.LogFile GetSource() {
            return source;
        }

        public void SetSource(Data.LogFile a) {
            // CanExecute is read before the field changes, and XOR with the new state is true only
            // on a flip. Example: with the target set and the source null, CanExecute is false and
            // BothSet with a new source is true, so the event fires. Setting the same non-null
            // source again gives true XOR true, so nothing fires.
            bool b = CanExecute ^ BothSet(a, GetTarget());
            source = a;
            if (b) {
                OnCanExecuteChanged();
            }
        }

        public Data.LogFile GetTarget() {
            return target;
        }

        public void SetTarget(Data.LogFile a) {
            bool b = CanExecute ^ BothSet(GetSource(), a);
            target = a;
            if (b) {
                OnCanExecuteChanged();
            }
        }

        public override bool CanExecute {
            get { return BothSet(GetSource(), GetTarget()); }
        }

        private bool BothSet(Data.LogFile a, Data.LogFile b) {
            return a != null && b != null;
        }

        public override string Caption {
            get { return Resources.StringTable.Get(29360); }
        }

        public override void Execute() {
            // Assigns by index up to the source's count, so the target's Detectors must already
            // hold at least that many entries. Any extra target entries stay as they were.
            for (int a = 0; a < source.Detectors.Count; a++) {
                target.Detectors[a] = source.Detectors[a];
            }

            target.CompoundName = source.CompoundName;
            target.Concentration = source.Concentration;
            target.Flow = source.Flow;
        }

        public CopyLogInfoCommand() {
            Runtime.Bootstrap.EnsureInitialized();
        }
    }

    public class ReloadLogCommand : Commanding.CommandBase {
        private readonly Storage.LogRepository repository;

        private LogView view;

        public ReloadLogCommand(Storage.LogRepository a) {
            Runtime.Bootstrap.EnsureInitialized();
            repository = a;
        }

        public ReloadLogCommand WithView(LogView a) {
            view = a;
            return this;
        }

        public override string Caption {
            // The caption formats the view's log time, so WithView must run before Caption is
            // read.
            get { return string.Format(Resources.StringTable.Get(29408), view.LogTime); }
        }

        public override void Execute() {
            Data.LogFile a = repository.LoadLog(view.LogTime);
            // A null load leaves the view's current log in place rather than blanking it.
            if (a != null) {
                view.Log = a;
            }
        }
    }

    public class SetBaseLineCommand : Commanding.CommandBase {
        private LogView view;

        private float baseLine;

        private LogView oldView;

        private float oldBaseLine;

        public SetBaseLineCommand Init(LogView a, float b) {
            view = a;
            baseLine = b;
            return this;
        }

        public LogView GetOldView() {
            return oldView;
        }

        public void SetOldView(LogView a) {
            oldView = a;
        }

        public float GetOldBaseLine() {
            return oldBaseLine;
        }

        public void SetOldBaseLine(float a) {
            oldBaseLine = a;
        }

        public override string Caption {
            get { return Resources.StringTable.Get(29442); }
        }

        public override void Execute() {
            // The key is the selected detector's column type, so each column keeps its own
            // baseline and other columns are untouched.
            view.Log.UserBaseLines[view.SelectedDetector.ColumnType] = baseLine;
        }

        public SetBaseLineCommand() {
            Runtime.Bootstrap.EnsureInitialized();
        }
    }

    public class SetPeakCommand : Commanding.CommandBase {
        private LogView view;

        private PointF peak;

        public SetPeakCommand Init(LogView a, PointF b) {
            view = a;
            peak = b;
            return this;
        }

        public override string Caption {
            get { return Resources.StringTable.Get(29476); }
        }

        public override void Execute() {
            // Same keying as the baseline: the peak point belongs to the selected detector's
            // column only.
            view.Log.UserPeaks[view.SelectedDetector.ColumnType] = peak;
        }

        public SetPeakCommand() {
            Runtime.Bootstrap.EnsureInitialized();
        }
    }

    public class ClearUserMarksCommand : Commanding.CommandBase {
        private LogView view;

        public ClearUserMarksCommand Init(LogView a) {
            view = a;
            return this;
        }

        public override string Caption {
            get { return Resources.StringTable.Get(29502); }
        }

        public override void Execute() {
            // Clears both marks for the selected column only. Other columns keep their peaks and
            // baselines.
            view.Log.UserPeaks.Remove(view.SelectedDetector.ColumnType);
            view.Log.UserBaseLines.Remove(view.SelectedDetector.ColumnType);
        }

        public ClearUserMarksCommand() {
            Runtime.Bootstrap.EnsureInitialized();
        }
    }
}
