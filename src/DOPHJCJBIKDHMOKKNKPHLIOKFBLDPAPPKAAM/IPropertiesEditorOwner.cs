/*
 * Exposes an IPropertiesEditor together with a BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC instance, both
 * read-only.
 */
namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    public interface IPropertiesEditorOwner
    {
        IPropertiesEditor PropertiesEditor { get; }
        BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog { get; }
    }
}
