using System;

namespace EVDENIA
{
    /// <summary>
    /// Base of the Graph > Default layouts commands that act on a graph presenter: the target is
    /// set once (HIMLIMOO…) and may be moved to the active presenter (MHMHLADM…); the command is
    /// enabled while its target shows content and is of a kind it serves.
    /// </summary>
    public abstract class PresenterLayoutCommand : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO target;

        public OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO Target
        {
            get { return target; }
        }

        public void MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO value)
        {
            bool changed = CanExecute != IsTarget(value);
            if (target != null)
            {
                target.ContentVisibleChanged -= OnContentVisibleChanged;
            }
            target = value;
            if (target != null)
            {
                target.ContentVisibleChanged += OnContentVisibleChanged;
            }
            if (changed)
            {
                OnCanExecuteChanged();
            }
        }

        private void OnContentVisibleChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            get { return IsTarget(target); }
        }

        private bool IsTarget(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return presenter != null && presenter.ContentVisible && Serves(presenter);
        }

        protected abstract bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter);

        protected abstract void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter);

        public override void Execute()
        {
            if (CanExecute)
            {
                Run(target);
            }
        }

        protected static IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraphOf(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK single = presenter as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK;
            return single == null ? null : single.LogGraph;
        }
    }

    /// <summary>
    /// Sets the graphs of the shown log (or the overlay) to the default layout.
    /// </summary>
    public class HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK : PresenterLayoutCommand
    {
        public HMHNCPPKABGCIPNACPDIMMKFBBBIHCCJLJAK HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Set graphs to the default layout"; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return LogGraphOf(presenter) != null || presenter is OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph = LogGraphOf(presenter);
            if (logGraph != null)
            {
                logGraph.SetSLDefaultGraphs();
                return;
            }
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ overlay = (OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ)presenter;
            if (overlay.OverlayGraph != null)
            {
                overlay.OverlayGraph.SetDefaultGraphLayout();
            }
        }
    }

    /// <summary>
    /// Saves the shown log's graph settings as its type's default (single-log view only).
    /// </summary>
    public class LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID : PresenterLayoutCommand
    {
        public LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Export Graph Export Settings..."; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return LogGraphOf(presenter) != null;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            LogGraphOf(presenter).ExportDefaultGraphSettings();
        }
    }

    /// <summary>
    /// Loads saved default graph settings into the shown log (single-log view only).
    /// </summary>
    public class JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN : PresenterLayoutCommand
    {
        public JEJKMNNFIDNAMCNIIOPMKCBNOJINJBEKJPEN HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(presenter);
            return this;
        }

        public override string Caption
        {
            get { return "Import Graph Export Settings..."; }
        }

        protected override bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            return LogGraphOf(presenter) != null;
        }

        protected override void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            LogGraphOf(presenter).ImportDefaultGraphSettings();
        }
    }

    /// <summary>
    /// Resets every default graph layout to the factory look.
    /// </summary>
    public class ALLLGEBMFOAJEILLKIFJPDGGDICCEBPDCFEH : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly Fennoro.Apps.DisplayLog.IDLAppSettings appSettings;

        public ALLLGEBMFOAJEILLKIFJPDGGDICCEBPDCFEH(Fennoro.Apps.DisplayLog.IDLAppSettings appSettings)
        {
            if (appSettings == null)
            {
                throw new ArgumentNullException();
            }
            this.appSettings = appSettings;
        }

        public override string Caption
        {
            get { return "Reset all graphs to a default look"; }
        }

        public override void Execute()
        {
            appSettings.ResetDefaultGraphs();
        }
    }
}
