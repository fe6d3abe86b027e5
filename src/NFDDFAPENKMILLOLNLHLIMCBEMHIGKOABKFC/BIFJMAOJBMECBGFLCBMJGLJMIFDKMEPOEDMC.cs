namespace NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC
{
    /// <summary>
    /// The input box under the name its callers use; the box is JBPLG…'s InputBoxDialog.
    /// </summary>
    public static class BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC
    {
        public static JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.JNAFPKOFPPMKAEOADBODNNAHKCMOABJKPOKC GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string title, string prompt, string text = "")
        {
            return JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB.InputBoxDialog.ShowInputDialog(title, prompt, text);
        }
    }
}
