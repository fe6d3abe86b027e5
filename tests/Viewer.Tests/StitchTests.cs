using System;
using System.Collections.Generic;
using System.IO;
using DRARENEX;
using Fennoro.Log.Data;
using LogStitcher.Presenters;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class StitchTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose() => Directory.Delete(dir, true);

        private class Layout : GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI
        {
            private static readonly IList<ColumnType> columns = new[] { ColumnType.Depth, ColumnType.EC };
            public LogType LogType => LogType.EC;
            public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General => null;
            public int LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() => columns.Count;
            public IDictionary<ColumnType, int> AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA() => new Dictionary<ColumnType, int> { [ColumnType.Depth] = 0, [ColumnType.EC] = 1 };
            public IList<ColumnType> NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP() => columns;
            public IList<ColumnType> CCIKNEMGCNHDPDCGDCELAMFHAMFKINKBFFPD() => columns;
        }

        private class TextLog : KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB
        {
            public TextLog(string path, string header, params float[][] rows) : base(new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM)
            {
                FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(new Layout());
                FilePath = path;
                var text = new List<string> { header, "Depth\tEC" };
                foreach (var r in rows)
                {
                    LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(r);
                    text.Add(string.Join("\t", r));
                }
                text.Add("End of data");
                File.WriteAllLines(path, text);
            }
        }

        [Fact]
        public void LogsAreJoinedAtTheMarkerDepthInTheFirstLogsLayout()
        {
            var log1 = new TextLog(Path.Combine(dir, "a.log"), "Log A", new[] { 0f, 1f }, new[] { 0.5f, 2f }, new[] { 1f, 3f }, new[] { 1.5f, 4f });
            var log2 = new TextLog(Path.Combine(dir, "b.log"), "Log B", new[] { 0f, 10f }, new[] { 0.5f, 20f }, new[] { 1f, 30f }, new[] { 1.5f, 40f });
            string output = Path.Combine(dir, "out.log");

            var container = new UnityContainer();
            LogStitcher.Composition.UnityConfiguration.Configure(container);

            bool stitched = container.Resolve<FeetLogStitcherWindow>().Stitch(log1, log2, log1.FilePath, log2.FilePath, output, 0.5f);

            Assert.True(stitched);
            // The row at the marker depth comes from log 1 only.
            Assert.Equal(new[] { "Log A", "Depth\tEC", "0\t1", "0.5\t2", "1\t30", "1.5\t40", "End of data" }, File.ReadAllLines(output));
        }
    }
}
