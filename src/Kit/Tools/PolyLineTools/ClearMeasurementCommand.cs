/*
 * Clears the measurement held by a layer's attachment when that attachment is a MeasurementLayer;
 * WithLayer must set the layer first, or Execute does nothing.
 */
using MeasurementLayer = Measuring.MeasurementLayer;
namespace Kit.Tools.PolyLineTools
{
    public class ClearMeasurementCommand : ToolCommand
    {
        private Layers.LayerTransceiver _layer;

        public ClearMeasurementCommand()
        {
            RuntimeGuard.Instance.Initialize();
        }

        public ClearMeasurementCommand WithLayer(Layers.LayerTransceiver layer)
        {
            _layer = layer;
            return this;
        }

        public override string Caption => ObfuscatedStrings.Table.Get(83528);

        public override void Execute()
        {
            if (_layer == null)
            {
                return;
            }
            // The as cast yields null for any other attachment type, so Execute silently returns
            // instead of throwing.
            MeasurementLayer itf = _layer.Attachment() as MeasurementLayer;
            if (itf == null)
            {
                return;
            }
            itf.ClearMeasurement();
        }

        /// <summary>
        /// Repeats Execute's two checks, so this is true exactly when Execute would clear
        /// something.
        /// </summary>
        public override bool CanExecute => _layer != null && _layer.Attachment() is MeasurementLayer;
    }
}
