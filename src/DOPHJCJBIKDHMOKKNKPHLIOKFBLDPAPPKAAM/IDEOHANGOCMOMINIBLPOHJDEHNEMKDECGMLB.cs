namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    /// <summary>
    /// A page of a properties dialog: the obfuscated name of <see cref="IPropertiesEditor"/>.
    /// </summary>
    public interface IDEOHANGOCMOMINIBLPOHJDEHNEMKDECGMLB : IPropertiesEditor
    {
    }
}
