namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    /// <summary>
    /// An object with a properties editor and the dialog that shows it: the obfuscated name of
    /// <see cref="IPropertiesEditorOwner"/>.
    /// </summary>
    public interface MBNEEBNLBBGNGBCIBLLBFOFGDJJJKMOIJCHP : IPropertiesEditorOwner
    {
    }
}
