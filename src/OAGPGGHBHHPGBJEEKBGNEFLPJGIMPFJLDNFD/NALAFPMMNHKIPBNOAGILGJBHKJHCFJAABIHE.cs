/*
 * Defines a command tied to one graph of a log graph layout, chosen by GraphInd. The constructor
 * builds a bool value from the context, computed by a function of LogGraph.GraphLayout and
 * GraphInd. Through AttachCanExecute, each change of that value raises the base class's
 * can-execute notice. Both properties raise their own changed events only when assigned a
 * different value. Once past its CanExecute guard, Execute asks for a number and then a positive
 * index through two repeating input dialogs, and passes both to the graph controller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class NALAFPMMNHKIPBNOAGILGJBHKJHCFJAABIHE
        : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> canExecuteValue;
        /// <summary>
        /// Supplies the default text for both dialogs and receives the final number and index.
        /// </summary>
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO controller;

        public NALAFPMMNHKIPBNOAGILGJBHKJHCFJAABIHE(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC context,
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO graphController)
        {
            controller = graphController;

            canExecuteValue =
                BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, bool, bool>(
                        KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(context)
                            .From<IEnumerable<Fennoro.Log.Graph.DefaultGraphInfo>, int>(() => LogGraph.GraphLayout, () => GraphInd)
                            .WithFunc((layout, graphInd) =>
                            {
                                // A missing layout or an index outside it yields false instead of
                                // throwing.
                                if (layout == null)
                                    return false;

                                // Copied into a list so the index can be checked against Count and
                                // used for lookup; the enumerable is walked again on each
                                // evaluation.
                                var list = layout.ToList();

                                // With two graphs, GraphInd of -1 or 2 gives false, while 0 and 1
                                // reach the key test.
                                if ((graphInd < 0) || (graphInd >= list.Count))
                                    return false;

                                Fennoro.Log.Graph.DefaultGraphInfo gi = list[graphInd];
                                // True when either the chosen graph's primary or its alternate
                                // series type key matches; each side is compared against its own
                                // looked-up key.
                                return
                                    (gi.PriSeriesTypeKey == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106722)) ||
                                    (gi.AltSeriesTypeKey == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106752));
                            })),
                    AttachCanExecute);
        }

        public override bool CanExecute => false;

        private int graphInd;

        public int GraphInd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => graphInd;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unchanged assignments return early, so GraphIndChanged fires only on a real
                // change.
                if (value == graphInd)
                    return;

                graphInd = value;

                OnGraphIndChanged();
            }
        }

        public event EventHandler GraphIndChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnGraphIndChanged()
        {
            GraphIndChanged?.Invoke(this, EventArgs.Empty);
        }

        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH logGraph;

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => logGraph;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // ReferenceEquals means a distinct but equal instance still counts as a change and
                // raises LogGraphChanged.
                if (ReferenceEquals(value, logGraph))
                    return;

                logGraph = value;

                OnLogGraphChanged();
            }
        }

        public event EventHandler LogGraphChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnLogGraphChanged()
        {
            LogGraphChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string Caption => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(42982);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            if (!CanExecute)
                return;

            // NaN marks "no number yet"; the loop repeats only while it holds, so cancelling at
            // any point leaves number as NaN.
            var number = float.NaN;

            var idx = -1;

            do
            {
                var title = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43062);
                var prompt = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43130);
                // The controller's current value is shown as the dialog's default text.
                var current = controller.LHEAABALKMBFKCAFOIECGKLIGLICMPINAFEK();
                var result = NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(title, prompt, current.ToString());

                if (result.CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ != DialogResult.OK)
                    break;

                // Parsed with the current culture; failed input becomes NaN and reprompts, so
                // "abc" asks again while "2.5" ends the loop. The text "NaN" also parses to NaN
                // and reprompts.
                if (!float.TryParse(result.KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out number))
                    number = float.NaN;
            } while (Single.IsNaN(number));

            // The index dialog is shown even when the number dialog was cancelled.
            do
            {
                var result = NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43186),
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43230),
                    controller.FDMCLAJJEIJMEKJOGPILOAGPMHPAJIFMFCIH().ToString());

                if (result.CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ != DialogResult.OK)
                    break;

                // A failed parse sets idx to 0, so "x", "0" and "-3" all reprompt, and only a
                // positive value such as "2" ends the loop.
                int.TryParse(result.KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK, out idx);
            } while (0 >= idx);

            // Reached after either dialog is cancelled as well: the controller skips a NaN number
            // and an index of -1, which stands for any index a cancelled dialog left.
            controller.JDJIKBEEPDPFGAPINJHHDPHDKLLMCGLFHHPD(number, idx > 0 ? idx : -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachCanExecute(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> bv)
        {
            // Forwards each change of the bound value to the base class's can-execute
            // notification.
            bv.ValueChanged += (sender, e) => OnCanExecuteChanged();
        }
    }
}
