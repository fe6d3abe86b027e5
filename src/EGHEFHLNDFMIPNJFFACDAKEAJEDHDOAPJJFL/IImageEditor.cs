/*
 * Extends IImageView so that a new image can be added and a given one, passed as an untyped
 * object, removed.
 */
namespace EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL
{
    public interface IImageEditor :
        IImageView
    {
        void AddNewImage();

        void RemoveImage(object image);
    }
}
