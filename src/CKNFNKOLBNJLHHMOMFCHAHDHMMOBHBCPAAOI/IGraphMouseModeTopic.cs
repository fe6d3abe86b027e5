/*
 * Topic that also exposes a read-only graph mouse mode.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using Fennoro.Components.Graphing;

    public interface IGraphMouseModeTopic : ITopic
    {
        GraphMouseMode Mode { get; }
    }
}
