using System;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// "Add graph" entry of the overlay view for one value type: adds a band of that type to
    /// the overlay graph. Captioned with the type's title for the logs shown.
    /// </summary>
    public class FLBLLFBKAAHGGHCKFIGIBJGDDFLPCMKAABAP : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM overlayGraph;
        private DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;

        public FLBLLFBKAAHGGHCKFIGIBJGDDFLPCMKAABAP HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD type)
        {
            if (overlayGraph != null)
            {
                throw new InvalidOperationException();
            }
            if (graph == null || type == null)
            {
                throw new ArgumentNullException();
            }
            overlayGraph = graph;
            valueType = type;
            return this;
        }

        public DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            get { return valueType; }
        }

        public override string Caption
        {
            get { return overlayGraph == null ? "" : overlayGraph.Logs.GetValueTypeTitle(valueType); }
        }

        public override bool CanExecute
        {
            get { return overlayGraph != null; }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                overlayGraph.ValueTypes.Add(valueType);
            }
        }
    }
}
