using System;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// "Elevate to analysis" entry of the overlay graph's context menu: shows one value type in
    /// the clicked band (graph index) instead of the type it shows now.
    /// </summary>
    public class CDNMCHKNKBGOGANJJHDFFELCEIAKHENBABMP : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM overlayGraph;
        private DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;
        private int graphIndex;

        public CDNMCHKNKBGOGANJJHDFFELCEIAKHENBABMP HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM graph, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD type, int index)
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
            graphIndex = index;
            return this;
        }

        public override string Caption
        {
            get { return overlayGraph == null ? "" : overlayGraph.Logs.GetValueTypeTitle(valueType); }
        }

        /// <summary>
        /// Selected when the band already shows this type; enabled for a band that exists.
        /// </summary>
        public override bool IsSelected
        {
            get { return CanExecute && Equals(overlayGraph.ValueTypes[graphIndex], valueType); }
        }

        public override bool CanExecute
        {
            get { return overlayGraph != null && graphIndex >= 0 && graphIndex < overlayGraph.ValueTypes.Count; }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                overlayGraph.ValueTypes[graphIndex] = valueType;
            }
        }
    }
}
