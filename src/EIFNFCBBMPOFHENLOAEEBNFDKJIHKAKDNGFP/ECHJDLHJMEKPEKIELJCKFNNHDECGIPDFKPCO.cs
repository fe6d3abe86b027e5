namespace EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP
{
    /// <summary>
    /// The shear-wave test set of a log under the name its graph and print code use; its members
    /// are those of <see cref="ISeismicLog"/>.
    /// </summary>
    public interface ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO : ISeismicLog
    {
    }
}
