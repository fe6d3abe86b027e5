namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A full menu or toolbar command: the obfuscated name of <see cref="ITopic"/>, which declares
    /// its members (caption, execution, visibility, selection and their change events).
    /// </summary>
    public interface JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO : ITopic, MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA, PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH
    {
    }
}
