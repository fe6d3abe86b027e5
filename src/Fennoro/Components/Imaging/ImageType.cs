/*
 * Classifies images by purpose, with a final Invalid member for images that fit no type.
 */
namespace Fennoro.Components.Imaging {
    public enum
    ImageType {
        Standard,
        Still,
        PreTest,
        PostTest,
        Invalid
    }
}
