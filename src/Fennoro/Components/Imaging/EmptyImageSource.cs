namespace Fennoro.Components.Imaging
{
    /// <summary>
    /// The image source of an image panel over a log that has no images: it gives none, so the
    /// panel stays empty while keeping its place in the stack.
    /// </summary>
    public class EmptyImageSource : Fennoro.Components.Graphing.IImageMonitor
    {
    }
}
