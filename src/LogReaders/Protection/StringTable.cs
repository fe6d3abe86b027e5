namespace LogReaders.Protection
{
    /// <summary>Another name of the string table.</summary>
    public static class StringTable
    {
        public static string Get(int id) => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
    }

    /// <summary>Another name of the obfuscator's hook.</summary>
    public static class RuntimeSupport
    {
        public static class Bootstrap
        {
            public static void Initialize() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
