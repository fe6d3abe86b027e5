namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Sets up command wrappers in one call: the wrapper is pointed at its inner command (if one
    /// is passed) and given its caption, and is returned for registration.
    /// </summary>
    public static class HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL
    {
        public static LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL wrapper, PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH command, string caption)
        {
            wrapper.Initialize(command);
            wrapper.SetCaption(caption);
            return wrapper;
        }

        public static JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI<T>(JOIOHLAFENCPIBHIGJFHLIGCNFNPHPOMAIFC<T> wrapper, string caption)
            where T : class
        {
            wrapper.SetCaption(caption);
            return wrapper;
        }
    }
}
