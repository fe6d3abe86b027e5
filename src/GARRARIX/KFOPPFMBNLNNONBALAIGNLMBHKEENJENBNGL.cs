namespace GARRARIX
{
    /// <summary>
    /// The report header (company, project, operator, client) kept on the display-log document.
    /// </summary>
    public static class KFOPPFMBNLNNONBALAIGNLMBHKEENJENBNGL
    {
        /// <summary>
        /// Reads the document's header fields into a new header.
        /// </summary>
        public static DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document)
        {
            return new ProjectInfo { Company = document.Company, ProjectId = document.ProjectID, Operator = document.Operator, Client = document.Client };
        }

        /// <summary>
        /// Writes a header into the document's fields; a null header (a log without one) clears
        /// them, so no earlier log's header is printed with it.
        /// </summary>
        public static void KBGGLMCHJLNMGFNOHFJLPHOELFJFGHCPACDP(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document, DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN header)
        {
            document.Company = header?.Company;
            document.ProjectID = header?.ProjectId;
            document.Operator = header?.Operator;
            document.Client = header?.Client;
        }
    }
}
