/*
 * Builds a log from a directory of shear-wave test data and serves interval velocities computed
 * from arrival picks. InitLog must run first. It loads the test record from the last file with the
 * matching extension, computes the source offsets and writes one data-table row per test depth.
 * The arrival series collection holds the picks and sets a dirty flag whenever it changes. Save,
 * load and clear use that flag to decide whether to prompt and persist through AdditionalData.
 * Velocity queries return records in native units, passed through the depth and velocity
 * converters that the constructor registers and Dispose unregisters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using Fennoro.Log.Data.Seismic;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class FNAGJECLKNDFLBNGOJHFCPJNEJKJMPNIABLI : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, IDisposable, DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM
    {
        /// <summary>
        /// Created once in the constructor and re-initialised in place, so the event handlers
        /// attached there stay connected.
        /// </summary>
        private readonly ShearWaveArrivalSeriesCollection arrivalSeriesCollection;

        private DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE converterRegistry;

        private DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ depthConverter;

        private DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ valueConverter;

        /// <summary>
        /// Null until InitLog finds a matching file; the header properties below then return null,
        /// or DateTime.MinValue for Date.
        /// </summary>
        private EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO tests;

        private float horizontalOffset;

        private float verticalOffset;

        private int channel;

        /// <summary>
        /// Set by any change to the arrival series and cleared after a save, a declined save
        /// prompt, or a load.
        /// </summary>
        private bool isDirty;

        public ShearWaveArrivalSeriesCollection ArrivalSeriesCollection
        {
            get
            {
                return arrivalSeriesCollection;
            }
        }

        public FNAGJECLKNDFLBNGOJHFCPJNEJKJMPNIABLI(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN settings, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnProvider, DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE registry) : base(dataTableFactory, settings)
        {
            // Velocities use the converter of the ShearWave column and depths use the converter of
            // the Depth column. Both are read from the column provider.
            valueConverter = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.ShearWave].GetConverter();
            // The constructor hands both converters to the registry, and Dispose later hands the
            // same two instances back, so these fields must not be reassigned in between.
            depthConverter = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth].GetConverter();
            converterRegistry = registry;
            converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depthConverter);
            converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(valueConverter);
            arrivalSeriesCollection = new ShearWaveArrivalSeriesCollection();
            // Both collection-level and set-level change events feed the same dirty flag.
            arrivalSeriesCollection.CollectionChanged += OnArrivalSeriesChanged;
            arrivalSeriesCollection.SetChanged += OnArrivalSeriesChanged;
        }

        public EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO Tests
        {
            get
            {
                return tests;
            }
        }

        public float HorizontalOffset
        {
            get
            {
                return horizontalOffset;
            }
            private set
            {
                horizontalOffset = value;
            }
        }

        public float EJNGGOEKEMEIDCOJHOPBFACHLFGCBABEHCHH() => verticalOffset;

        private void SetVerticalOffset(float value) => verticalOffset = value;

        public int Channel
        {
            get
            {
                return channel;
            }
            private set
            {
                channel = value;
            }
        }

        public override string Client
        {
            get
            {
                return tests?.Client;
            }
        }

        public override string Company
        {
            get
            {
                return tests?.Company;
            }
        }

        public override string Location
        {
            get
            {
                return tests?.ProjectLocation;
            }
        }

        public override string Operator
        {
            get
            {
                return tests?.Operator;
            }
        }

        public override string ProjectID
        {
            get
            {
                return tests?.ProjectId;
            }
        }

        public override DateTime Date
        {
            get
            {
                return tests?.Date ?? DateTime.MinValue;
            }
        }

        public override void InitLog(string directory, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logSettings, string label, string note, string logPath)
        {
            new Regex(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57112), RegexOptions.RightToLeft);
            Name = Path.GetFileName(logPath).ToUpper();
            FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(logSettings);
            // The first row sits at depth 0 with every other column NaN, ahead of the test depths.
            LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(new List<float> { 0.0f, float.NaN, float.NaN, float.NaN, float.NaN });
            foreach (string f in Directory.EnumerateFiles(directory))
            {
                if (Path.GetExtension(f) == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57232))
                {
                    // Each matching file overwrites the previous result, so the last one
                    // enumerated wins. With no match, tests stays null and reading its offsets
                    // below throws.
                    tests = FMNFIFHBOFIPDFCKPNBKCEEMNMJPABCBBIFJ.KJLDJCJBLEJAKCLJMKPGIFFPCJLBPDGEOLFN.FFCNNLHIDNJEIMEMHJFIJDHLFBFBPPIBMCCH(f);
                }
            }
            // Horizontal distance is the planar length of the X/Y offset: offsets 3 and 4 give 5.
            HorizontalOffset = (float)Math.Sqrt(Math.Pow(tests.OffsetX, 2.0) + Math.Pow(tests.OffsetY, 2.0));
            SetVerticalOffset(tests.OffsetZ);
            float num = float.NaN;
            foreach (float item in tests.Depths)
            {
                // Each row carries the current depth and the previous one, so depths 2 and 4 give
                // rows {2, NaN, …} and {4, 2, …}.
                LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(new List<float> { item, num, float.NaN, float.NaN, float.NaN });
                num = item;
            }
            // The arrival series is reset with the horizontal offset just computed.
            arrivalSeriesCollection.Init(HorizontalOffset);
        }

        private void OnArrivalSeriesChanged(object sender, EventArgs e) => isDirty = true;

        /// <summary>
        /// Reads OffsetZ from Tests again rather than the stored field, and needs InitLog to have
        /// set Tests.
        /// </summary>
        public float GetConvertedVerticalOffset() => (float)depthConverter.ConvertFromNative(Tests.OffsetZ);

        public IEnumerable<float[]> GetShearWaveVelocities(ColumnTypeRel columnType, int index)
        {
            // The index is checked against the number of series. The velocity table is read only
            // when the collection reports data, so the Min calls below never see an empty
            // sequence.
            if (index >= arrivalSeriesCollection.Count || !arrivalSeriesCollection.HasData)
            {
                return new List<float[]>();
            }
            List<float[]> list = new List<float[]>();
            // Every result starts at depth 0 with a NaN velocity.
            list.Add(new float[] { 0.0f, float.NaN });
            List<float[]> list2 = list;
            IEnumerable<IEnumerable<ShearWaveVelocityObject>> velocityTable = arrivalSeriesCollection.GetVelocityTable();
            if (columnType == ColumnTypeRel.None)
            {
                // None returns the picks of the single series at the index, as (end depth,
                // velocity) pairs.
                IEnumerable<ShearWaveVelocityObject> enumerable = velocityTable.Skip(index).First();
                list2.AddRange(from x in enumerable
                               select new float[] { x.EndDepth, x.Velocity });
            }
            else if (columnType == ColumnTypeRel.Min)
            {
                // A NaN-velocity record at the shallowest end depth separates the opening record
                // from the first combined velocity.
                float minDepth = velocityTable.SelectMany(items => items).Min(x => x.EndDepth);
                list2.Add(new float[] { minDepth, float.NaN });
                // All series are pooled and grouped by end depth. Within a group, only entries
                // with the smallest interval take part. For example, (interval 1, 200), (1, 220)
                // and (2, 300) give 200 here, 220 for Max and 210 for Alias.
                IEnumerable<float[]> enumerable2 = velocityTable.SelectMany(items => items)
                    .Where(x => !float.IsNaN(x.Velocity))
                    .GroupBy(x => x.EndDepth)
                    .OrderBy(depthGroup => depthGroup.Key)
                    .Select(depthGroup => new float[]
                    {
                        depthGroup.Key,
                        depthGroup.Where(subgroup => subgroup.Interval == depthGroup.Min(subgroup2 => subgroup2.Interval))
                                  .DefaultIfEmpty(depthGroup.First())
                                  .Min(subgroup => subgroup.Velocity)
                    });
                list2.AddRange(enumerable2);
            }
            else if (columnType == ColumnTypeRel.Max)
            {
                float minDepth = velocityTable.SelectMany(items => items).Min(x => x.EndDepth);
                list2.Add(new float[] { minDepth, float.NaN });
                IEnumerable<float[]> enumerable3 = velocityTable.SelectMany(items => items)
                    .Where(x => !float.IsNaN(x.Velocity))
                    .GroupBy(x => x.EndDepth)
                    .OrderBy(depthGroup => depthGroup.Key)
                    .Select(depthGroup => new float[]
                    {
                        depthGroup.Key,
                        depthGroup.Where(subgroup => subgroup.Interval == depthGroup.Min(subgroup2 => subgroup2.Interval))
                                  .DefaultIfEmpty(depthGroup.First())
                                  .Max(subgroup => subgroup.Velocity)
                    });
                list2.AddRange(enumerable3);
            }
            else if (columnType == ColumnTypeRel.Alias)
            {
                float minDepth = velocityTable.SelectMany(items => items).Min(x => x.EndDepth);
                list2.Add(new float[] { minDepth, float.NaN });
                IEnumerable<float[]> enumerable4 = velocityTable.SelectMany(items => items)
                    .Where(x => !float.IsNaN(x.Velocity))
                    .GroupBy(x => x.EndDepth)
                    .OrderBy(depthGroup => depthGroup.Key)
                    .Select(depthGroup => new float[]
                    {
                        depthGroup.Key,
                        depthGroup.Where(subgroup => subgroup.Interval == depthGroup.Min(subgroup2 => subgroup2.Interval))
                                  .DefaultIfEmpty(depthGroup.First())
                                  .Average(subgroup => subgroup.Velocity)
                    });
                list2.AddRange(enumerable4);
            }
            // The closing record lies 2 native depth units below the last data-table row, so it
            // depends on InitLog's rows.
            list2.Add(new float[2] { DataTable.Last()[0] + 2f, float.NaN });
            // The conversion is deferred until enumeration and overwrites each record array in
            // place.
            return from record in list2
                   select UpdateVelocityRecordForDisplay(record);
        }

        public float GetShearWaveVelocityFromRow(ColumnTypeRel columnType, DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row, int index)
        {
            float minInterval = default;
            // The first column of the row is taken as the depth, and each series computes its
            // velocity there on every enumeration.
            IEnumerable<ShearWaveVelocityObject> enumerable = arrivalSeriesCollection.Select((ShearWaveArrivalPointCollection x) => x.GetVelocity(row[0]));
            if (columnType == ColumnTypeRel.None)
            {
                // None ignores NaN handling and returns the chosen series' value as is.
                return enumerable.Skip(index).First().Velocity;
            }
            IEnumerable<ShearWaveVelocityObject> enumerable2 = from x in enumerable
                                                               where !float.IsNaN(x.Velocity)
                                                               select x;
            // When every series has a NaN velocity at this depth, all aggregate types return NaN.
            if (enumerable2.Count() == 0)
            {
                return float.NaN;
            }
            // The smallest interval is taken over all series, including those with a NaN velocity,
            // and only series at that interval are aggregated.
            minInterval = enumerable.Min((ShearWaveVelocityObject x) => x.Interval);
            enumerable2 = from x in enumerable
                          where x.Interval == minInterval
                          select x;
            if (columnType == ColumnTypeRel.Min)
            {
                return enumerable2.Min((ShearWaveVelocityObject x) => x.Velocity);
            }
            if (columnType == ColumnTypeRel.Max)
            {
                return enumerable2.Max((ShearWaveVelocityObject x) => x.Velocity);
            }
            // Alias and any other non-Min, non-Max type fall through to the average: velocities
            // 200 and 220 give 210.
            return enumerable2.Average((ShearWaveVelocityObject x) => x.Velocity);
        }

        public void SaveShearWaveData(bool askUser)
        {
            if (!arrivalSeriesCollection.HasData)
            {
                return;
            }
            // With a prompt, a clean collection is not saved again. Without one, data is saved
            // whenever it exists.
            if (askUser)
            {
                if (!isDirty)
                {
                    return;
                }
                if (MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57246) + Path.GetFileName(FilePath) + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57354), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57362), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Declining clears the flag, so later prompts stay silent until the next edit.
                    isDirty = false;
                    return;
                }
            }
            // The channel is saved with the series. If AdditionalData is null, nothing is written,
            // yet the flag is still cleared.
            AdditionalData?.SaveShearWaveDataSet(new ShearWaveDataSet(arrivalSeriesCollection, Channel));
            isDirty = false;
        }

        public void LoadShearWaveData(bool loadFlag, bool loadOption)
        {
            ShearWaveDataSet shearWaveDataSet = AdditionalData?.LoadShearWaveDataSet(loadFlag, loadOption);
            if (shearWaveDataSet != null && shearWaveDataSet.DataLines != null)
            {
                Channel = shearWaveDataSet.Channel;
                // The loaded series replace the current ones, and the flag is cleared afterwards
                // so the freshly loaded state counts as saved.
                arrivalSeriesCollection.Init(shearWaveDataSet.DataLines, HorizontalOffset);
                isDirty = false;
            }
        }

        public void ClearShearWaveData()
        {
            // The save prompt appears only when there are unsaved edits, and the series are
            // emptied even if the user declines.
            SaveShearWaveData(true);
            arrivalSeriesCollection.Init(HorizontalOffset);
        }

        public void SetChannel(int newChannel)
        {
            if (Channel != newChannel)
            {
                // Changing the channel alone does not set the dirty flag.
                Channel = newChannel;
            }
        }

        public int NumberOfIndexes
        {
            get
            {
                return arrivalSeriesCollection.Count();
            }
        }

        public string GetShearWaveVelocitySeriesName(int index)
        {
            if (index >= arrivalSeriesCollection.Count)
            {
                return null;
            }
            // A negative index makes Skip return the whole sequence, so the first series is named.
            ShearWaveArrivalPointCollection shearWaveArrivalPointCollection = arrivalSeriesCollection.Skip(index).First();
            return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57374) + shearWaveArrivalPointCollection.Name + EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57398);
        }

        public void Dispose()
        {
            if (converterRegistry != null)
            {
                converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(depthConverter);
                converterRegistry.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(valueConverter);
                // Clearing the registry makes any later Dispose call do nothing.
                converterRegistry = null;
            }
        }

        private float[] UpdateVelocityRecordForDisplay(float[] list)
        {
            // The first element is a depth and the rest are velocities, each converted from native
            // units in place.
            list[0] = (float)depthConverter.ConvertFromNative(list[0]);
            for (int i = 1; i < list.Length; i++)
            {
                list[i] = (float)valueConverter.ConvertFromNative(list[i]);
            }
            return list;
        }
    }
}
