namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// Tools > Merge Logs: the stitch wizard's own start, run from the viewer (the same bootstrapper
    /// and modal stitch window as Program.Main).
    /// </summary>
    public static class JNOKIBHJAPLHBLNMPEFHOOGBBNBDEPDKALGI
    {
        public static void EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD()
        {
            Program.Main();
        }
    }
}
