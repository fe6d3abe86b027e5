namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// The static start the viewer's "additional" tool command (EVDENIA KIDOPCBK…, created but
    /// never put on a menu) calls in this namespace. The namespace holds one program, the stitch
    /// wizard, so this start runs it, like JNOKIBHJ… (Tools > Merge Logs).
    /// </summary>
    public static class BNCCBOOJNCBEKDPNABEIGDNMCPDLDOCBILKK
    {
        public static void EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD()
        {
            Program.Main();
        }
    }
}
