/*
 * Tests how logs are read from disk and assembled. It covers format detection by column count,
 * tab-separated .dat rows, keyed CPT text with its area factors, and RSP pressure files. It also
 * covers header fields taken from accompanying text, the loader that opens a log of a chosen type,
 * the dissipation tests and hydrostatic profile of an HPT log, and the collection that follows the
 * highest format version. Write puts files into a per-instance temporary directory, and Row
 * produces lines of known width and values. Tests needing the full wiring take the container from
 * the NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA bootstrapper inside a using block; the others build
 * readers directly with NoCompanion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class LogReaderTests : IDisposable
    {
        /// <summary>
        /// Built without a container, the same way as in the model tests, for tests that construct
        /// readers and detectors themselves.
        /// </summary>
        private static readonly LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO LogTypes = new LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO(
            new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(vt => new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(vt, new FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH())));

        /// <summary>
        /// The GUID keeps each instance's directory apart; the constructor creates it and Dispose
        /// deletes it with its contents.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "logreader-" + Guid.NewGuid().ToString("N"));

        public LogReaderTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        // The companion-file locator is only asked for MIP files with the companion extension.
        private class NoCompanion : PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO
        {
            /// <summary>
            /// Throwing makes a test fail if reading ever consults the locator for these .dat
            /// files.
            /// </summary>
            public string KEBEAFFEGMLGPDNOPFIBMLJLCKLLCKMPEBFE(string fileName) => throw new InvalidOperationException();
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Values start at first and rise by 0.1 per column, written with one decimal in the
        /// invariant culture: Row(3, 1) gives 1.0, 1.1 and 1.2 separated by tabs.
        /// </summary>
        private static string Row(int columns, float first) =>
            string.Join("\t", Enumerable.Range(0, columns).Select(i => (first + i / 10f).ToString("0.0", CultureInfo.InvariantCulture)));

        [Fact]
        public void DatFile_VersionFromColumnCount_RowsReadPastTheHeader()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI hptDefault = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            int columns = hptDefault.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            // A header of one placeholder title per column, and a blank line between the two rows;
            // neither may become data.
            string dat = Write("hpt.dat", string.Join("\t", Enumerable.Repeat("Title", columns)), Row(columns, 1), "", Row(columns, 2));

            var detector = new LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH(new NoCompanion(), LogTypes);
            // The callback's result changes the outcome: with 0 the default layout's count
            // matches, while with 1000 no layout of the type matches and null is returned.
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = detector.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(dat, LogType.Hpt, hasHeaders => 0);
            Assert.NotNull(format);
            Assert.Equal(columns, format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count);
            // A count no format of the type has gives no version.
            Assert.Null(detector.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(dat, LogType.Hpt, hasHeaders => 1000));

            var reader = new PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(new NoCompanion());
            var seen = new List<int>();
            // The registered callback receives every parsed row, and both data rows reach it at
            // full width.
            reader.FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(row => seen.Add(row.Count));
            List<List<float>> rows = reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(dat, format).ToList();

            Assert.Equal(2, rows.Count);
            Assert.Equal(1f, rows[0][0]);
            // The last value of the second row is 2 + (columns − 1) / 10, compared to four places
            // to allow for float rounding.
            Assert.Equal(2f + (columns - 1) / 10f, rows[1][columns - 1], 4);
            Assert.Equal(2, seen.Count(c => c == columns));
        }

        [Fact]
        public void DatFile_RowOfAnotherWidth_StopsTheRead()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            int columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            // The second row is one field short.
            string dat = Write("short.dat", Row(columns, 1), Row(columns - 1, 2));
            var reader = new PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(new NoCompanion());

            // ToList forces the whole sequence to be read inside each assertion, so an error
            // raised while enumerating is caught there too.
            Assert.Throws<InvalidDataException>(() => reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(dat, format).ToList());
            Assert.Throws<FileNotFoundException>(() => reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(Path.Combine(dir, "none.dat"), format).ToList());
        }

        [Fact]
        public void DatFile_FieldOfOnlySpaces_IsSkipped()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            int columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            // The first row ends in an extra tab and a field of only spaces.
            string dat = Write("spaces.dat", Row(columns, 1) + "\t  ", Row(columns, 2));
            var reader = new PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(new NoCompanion());

            List<List<float>> rows = reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(dat, format).ToList();

            Assert.Equal(2, rows.Count);
            // The row keeps exactly the layout's width.
            Assert.Equal(columns, rows[0].Count);
        }

        [Fact]
        public void CptFile_AreaFactorsFromTheHeader_KeyedValuesIntoTheirColumns()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Cpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            // Maps each column type to its index in a row, used below to find values regardless of
            // layout order.
            IDictionary<ColumnType, int> at = format.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();
            string cpt = Write("log.cpt", "  $ sounding 12", "A=0.8, B=0.02", "#",
                "D=1.5,U=100,Q=5,Fs=2,Qs=3,I=0.5", "", "%note,T=9,I=0.25,D=1.6,U=110,Q=6,Fs=2.5,Qs=3.5", "#", "D=9,U=9");
            var reader = new PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN(LogTypes);

            List<List<float>> rows = reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(cpt, format).ToList();

            // The factors are parsed from the header line and exposed on the reader after the
            // read.
            Assert.Equal(0.8f, reader.AreaFactorA);
            Assert.Equal(0.02f, reader.AreaFactorB);
            Assert.Equal(2, rows.Count);
            Assert.Equal(1.5f, rows[0][at[ColumnType.Depth]]);
            Assert.Equal(100f, rows[0][at[ColumnType.TipPress]]);
            Assert.Equal(6f, rows[1][at[ColumnType.PorePress]]);
            Assert.Equal(2.5f, rows[1][at[ColumnType.Friction]]);
            Assert.Equal(0.25f, rows[1][at[ColumnType.Tilt]]);
        }

        [Fact]
        public void CptFile_WithoutMarkerOrWithARowMissingAKey_IsRejected()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Cpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            var reader = new PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN(LogTypes);

            // There is no $ marker line, so the file is refused.
            Assert.Throws<InvalidDataException>(() => reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(Write("plain.cpt", "D=1,U=1"), format).ToList());
            Assert.Throws<InvalidDataException>(() => reader.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(Write("gap.cpt", "$", "#", "D=1,U=1,Q=1,Fs=1,Qs=1"), format).ToList());
            // Neither file had an area-factor line, so A is NaN.
            Assert.True(float.IsNaN(reader.AreaFactorA));
        }

        [Fact]
        public void RspFile_WithoutReadingsOrMissing_LeavesPressureUnsetAndReportsWhy()
        {
            var rsp = new Fennoro.Misc.RspParser();
            string log = Write("log.dat", "1\t2");
            // Text without pressure lines leaves the atmospheric pressure NaN and RspText null.
            rsp.Initialize(log, "no pressure lines here", NumberFormatInfo.InvariantInfo);

            Assert.True(float.IsNaN(rsp.AtmosphericPsi));
            Assert.Null(rsp.RspText);
            // ReadRspFile returns a non-null result both for a file with nothing readable and for
            // a missing one, and neither fills RspText.
            Assert.NotNull(rsp.ReadRspFile(Write("log.rsp", "nothing to read")));
            Assert.NotNull(rsp.ReadRspFile(Path.Combine(dir, "missing.rsp")));
            Assert.Null(rsp.RspText);
            // The service belongs to one log: a second set-up is refused.
            Assert.Throws<InvalidOperationException>(() => rsp.Initialize(log, null, NumberFormatInfo.InvariantInfo));
        }

        [Fact]
        public void Configurer_GivesEachLogItsOwnReaderAndRspService()
        {
            IUnityContainer container = new UnityContainer();
            // The log-type table goes in before Configure, which then supplies the readers,
            // detector and services resolved below.
            container.RegisterInstance<DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>(LogTypes);
            UnityConfiguration.Configure(container);

            Assert.IsType<PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL>(container.Resolve<NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN>());
            Assert.IsType<LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH>(container.Resolve<ILogVersionDetector>());
            Assert.IsType<PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN>(container.Resolve<IAreaFactorReader>());
            // BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC gives a new instance per resolve, while
            // FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO gives one shared instance.
            Assert.NotSame(container.Resolve<BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC>(), container.Resolve<BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC>());
            Assert.Same(container.Resolve<FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO>(), container.Resolve<FNDIAGDINFFBDEKLCLDGJJEIFMFDMPLIKLMO>());
        }

        [Fact]
        public void DatFileWithInf_RowsInTheTable_HeaderFieldsFromTheInfText()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            int columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            string dat = Write("site7.dat", Row(columns, 1), Row(columns, 2), Row(columns, 3));
            // Coordinate, company, client and project lines, a weekday date line and a numeric
            // line. The CLIENT line after the numeric line does not replace the first, since
            // Client stays County.
            string inf = string.Join("\n", "LATITUDE: 45.5125", "LONGITUDE: -93.25", "COMPANY: Acme Drilling", "CLIENT: County",
                "PROJECT ID: P-17", "Tuesday, March 4, 2014 9:05", "123456", "CLIENT: after the data start");
            var log = new LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF(l => new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(l),
                new PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(new NoCompanion()));

            log.InitLog(dat, format, inf, null, null);

            // The name is the file name in upper case.
            Assert.Equal("SITE7.DAT", log.Name);
            Assert.Equal(3, log.DataTable.Count);
            Assert.Equal(45.5125, log.Latitude, 6);
            Assert.Equal(-93.25, log.Longitude, 6);
            // Trimmed before comparing, so padding kept from the text does not matter.
            Assert.Equal("Acme Drilling", log.Company.Trim());
            Assert.Equal("County", log.Client.Trim());
            Assert.Equal("P-17", log.ProjectID.Trim());
            Assert.Equal(new DateTime(2014, 3, 4, 9, 5, 0), log.Date);
            // 45.5125° is 45° plus 0.5125 × 60 = 30.75', that is 30' 45''. −93.25° gives 93° 15'
            // 0'', and its sign gives W.
            Assert.Equal("45\u00b0 30' 45'' N93\u00b0 15' 0'' W", log.GetFormattedLatLong());
        }

        [Fact]
        public void Loader_OpensALogOfTheChosenTypeWithTheFormatItsColumnsGive()
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            int columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            string dat = Write("push4.dat", Row(columns, 1), Row(columns, 2));
            var asked = new List<LogType>();
            // The factory records each type it is asked for and builds a log with its own reader;
            // both path functions return null.
            OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG loader = new LogReaders.PelraroLogReader(
                new LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH(new NoCompanion(), LogTypes), new LogReaders.TagsRepository(),
                type => { asked.Add(type); return new LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF(l => new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(l), new PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(new NoCompanion())); },
                path => null, path => null);

            NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log = loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt);

            // The loader asks the factory once, for the type passed in.
            Assert.Equal(LogType.Hpt, Assert.Single(asked));
            Assert.Equal(dat, log.FilePath);
            Assert.Equal(2, log.DataTable.Count);
            Assert.Equal(columns, log.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count);
            // Without a type designation in its text the loader cannot tell the type itself.
            Assert.Null(loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat));
            Assert.False(loader.EKDALNFENNNGIMIOJPIIMNDAENBCAGNINHGN(dat));
        }

        [Fact]
        public void HptLogFromTheContainer_ReadsItsDissipationTestsAsCasesByDepth()
        {
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                IUnityContainer container = bootstrapper.Container;
                var logTypes = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC();
                int columns = logTypes[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
                string dat = Write("push9.dat", Row(columns, 1), Row(columns, 2));
                IList<ColumnType> dis = logTypes[LogType.HptDissipation].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
                // Builds one tab-separated reading in the HptDissipation layout: Time gets the
                // given time, Depth and Hpt the given numbers, and every other column 1.
                Func<string, float, float, string> test = (time, depth, hpt) => string.Join("\t", dis.Select(c => c == ColumnType.Time ? time : c == ColumnType.Depth ? depth.ToString(CultureInfo.InvariantCulture) : c == ColumnType.Hpt ? hpt.ToString(CultureInfo.InvariantCulture) : "1"));
                string header = string.Join("\t", dis);
                // push9.txt shares the base name of push9.dat and holds three tests split by blank
                // lines. At depth 10 there are readings 4 and 5 across midnight, then 7; at depth
                // 20 there is reading 10. Only the first two tests start with a header.
                Write("push9.txt", header, test("23:59:59:00", 10, 4), test("00:00:01:00", 10, 5), "", header, test("01:00:00:00", 10, 7), "", test("02:00:00:00", 20, 10));

                // The FFD-HPT log takes only its own type.
                var ffd = container.Resolve<Func<LogType, EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN>>()(LogType.FFDHpt);
                Assert.IsAssignableFrom<JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE>(ffd);
                Assert.Throws<ArgumentException>(() => ffd.InitLog(dat, logTypes[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(), "", null, null));

                var format = container.Resolve<ILogVersionDetector>().BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(dat, LogType.Hpt, hasHeaders => 0);
                EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN log = container.Resolve<Func<LogType, EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN>>()(LogType.Hpt);
                // The format is detected from the .dat with the callback returning 0, as in the
                // .dat detection test.
                log.InitLog(dat, format, "", null, null);

                var hpt = Assert.IsAssignableFrom<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>(log);
                NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests = hpt.DissipationLog;
                // Tests group by depth: both depth-10 tests go to Cases[0], and the depth-20 test
                // to Cases[1].
                Assert.Equal(new[] { 10f, 20f }, tests.Depths);
                Assert.Equal(2, tests.Cases[0].Count);
                Assert.Single(tests.Cases[1]);
                Assert.Same(hpt, tests.ParentLog);
                // Times run from the test's first reading, across midnight.
                Assert.Equal(2f, tests.Cases[0][0].DataTable[1][dis.IndexOf(ColumnType.Time)]);

                // The hydrostatic profile: each depth's SWL pressures averaged (6 at 10, 10 at 20),
                // back-extrapolated to the start pressure at 2.31 depth units per psi.
                IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF profile = hpt.HydrostaticData;
                int changes = 0;
                profile.PressureNodesChanged += (sender, e) => changes++;
                // The SWL indices pick 5 (the first test's second reading), 7 and 10. Each
                // assignment raises PressureNodesChanged once, three in all.
                tests.Cases[0][0].SwlPointIndex = 1;
                tests.Cases[0][1].SwlPointIndex = 0;
                tests.Cases[1][0].SwlPointIndex = 0;
                Assert.Equal(3, changes);
                IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> nodes = profile.PressureNodes;
                // 10 − 6 × 2.31 = −3.86 is where the line back from 6 at depth 10 meets the start
                // pressure 0.
                Assert.Equal(new[] { 0f, 10f - 6f * 2.31f, 10f, 20f }, nodes.Select(n => n.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE));
                Assert.Equal(new[] { 0f, 0f, 6f, 10f }, nodes.Select(n => n.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF));
                // Matches the gradient to the next node: (10 − 6) / (20 − 10) = 0.4.
                Assert.Equal(0.4f, nodes[2].JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG, 4);
                // A user node at the surface sets the start pressure.
                profile.GetUserPressureNodes().Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(0f, 2f, true));
                Assert.Equal(2f, profile.GetSurfacePressure());
                Assert.Equal(2f, profile.PressureNodes[0].JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF);
            }
        }

        [Fact]
        public void LogCollection_HighestVersionLeads_OtherTypesAndDuplicatesRefused()
        {
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                IUnityContainer container = bootstrapper.Container;
                var types = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC();
                IList<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> versions = types[LogType.Hpt].NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL();
                // Sorted by LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM: low is the first Hpt version and
                // high the last.
                GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI low = versions.OrderBy(v => v.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM()).First();
                GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI high = versions.OrderBy(v => v.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM()).Last();
                // Opens a log resolved from the container on a one-row file whose width matches
                // the given format.
                Func<string, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI, LogType, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> open = (name, format, type) =>
                {
                    var log = container.Resolve<LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF>();
                    log.InitLog(Write(name, Row(format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count, 1)), format, null, null, null);
                    return log;
                };
                var logs = container.Resolve<FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>();
                int typeChanges = 0;
                logs.LogTypeChanged += (sender, e) => typeChanges++;
                NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG older = open("a.dat", low, LogType.Hpt), newer = open("b.dat", high, LogType.Hpt);

                logs.Add(older);
                logs.Add(newer);
                // The log with the newer format leads.
                Assert.Same(newer, logs.HighestVerLog);
                Assert.Equal(high.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM(), logs.HighestLogVersion.LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM());
                Assert.Equal(LogType.Hpt, logs.LogType);
                // Raised for each new highest format: none to the older, then to the newer.
                Assert.Equal(2, typeChanges);
                // A log of another type is not compatible with an HPT collection.
                Assert.False(logs.LogIsCompatible(open("c.dat", types[LogType.EC].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(), LogType.EC)));
                // Adding the same log a second time is refused.
                Assert.Throws<InvalidOperationException>(() => logs.Add(older));

                // Removing the leader passes the lead back to the remaining older log.
                logs.Remove(newer);
                Assert.Same(older, logs.HighestVerLog);
            }
        }
    }
}
