/*
 * Turns a log's data rows into a collection of soil layers. Each row becomes a sample pairing its
 * depth, in thousandths, with a soil type that the classifier picks from two value columns. The
 * detector groups the samples into layers using a step taken from the first two depths. The layers
 * go into a new editable collection, which the reader factory wraps. Initialize must run before
 * BuildLayers, because classification happens only as the detector enumerates the lazy samples.
 */
using DRARENEX;
using System;
using System.Collections.Generic;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public class JPBEHOHANPNNPHKMCIONAGHHNEALODMHOFOG : ISoilLayerDetector
    {
        private readonly CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD _layerDetector;
        
        private readonly Func<IEditableSoilLayerCollection> _treeBuilderFactory;
        
        private readonly Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, ISoilLayerCollection> _treeReaderFactory;

        /// <summary>
        /// Both value types are resolved once, in the constructor, from the supplied value type
        /// set.
        /// </summary>
        private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD _primaryValueType;
        private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD _secondaryValueType;

        /// <summary>
        /// Makes Initialize a one-time call for each instance.
        /// </summary>
        private bool _initialized;
        private ISoilClassificationChart _classifier;

        public JPBEHOHANPNNPHKMCIONAGHHNEALODMHOFOG(Func<IEditableSoilLayerCollection> treeBuilderFactory, Func<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK, ISoilLayerCollection> treeReaderFactory, CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD layerDetector, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes)
        {
            if (treeBuilderFactory == null || treeReaderFactory == null || layerDetector == null)
            {
                throw new ArgumentNullException();
            }

            _treeBuilderFactory = treeBuilderFactory;
            _treeReaderFactory = treeReaderFactory;

            _layerDetector = layerDetector;
            _primaryValueType = valueTypes.GetValueTypeByKey(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(65222));
            _secondaryValueType = valueTypes.GetValueTypeByKey(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(65258));
        }

        public int MinLayerThickness
        {
            get { return _layerDetector.MinLayerThickness; }
            set { _layerDetector.MinLayerThickness = value; }
        }

        /// <summary>
        /// A second call throws even with a different classifier. A null classifier throws before
        /// the flag is set, so a valid call can still follow it.
        /// </summary>
        public void Initialize(ISoilClassificationChart classifier)
        {
            if (_initialized)
            {
                throw new InvalidOperationException();
            }
            if (classifier == null)
            {
                throw new ArgumentNullException();
            }

            _initialized = true;
            _classifier = classifier;
        }

        /// <summary>
        /// Lazy iterator, so the classifier and value reads run only as the detector consumes
        /// samples. For example, a depth of 2.5 becomes 2500, and the secondary value is passed to
        /// the classifier before the primary one.
        /// </summary>
        private IEnumerable<InsituValueTypes.IntPair> CreateSamples(IEnumerable<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> rows)
        {
            foreach (var row in rows)
            {
                yield return new InsituValueTypes.IntPair
                {
                    CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE = (int)Math.Round(row.GetColumn(Fennoro.Log.Data.ColumnType.Depth) * 1000.0),
                    IHPOOCDCLJIMELPHMOPCEFGKMKPOFKFLPBHI = (int)_classifier.GetSoilType
                    (
                        _secondaryValueType.GetNativeValue(row),
                        _primaryValueType.GetNativeValue(row)
                    )
                };
            }
        }

        public ISoilLayerCollection BuildLayers(MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB log)
        {
            if (log == null)
            {
                throw new ArgumentNullException();
            }
            // An empty table gives null rather than an empty collection.
            if (log.DataTable.Count == 0)
            {
                return null;
            }

            var samples = CreateSamples(log.DataTable);
            // With a single row, the step stays 20. Otherwise it is the depth gap between the
            // first two rows scaled by 1000, so depths 0.00 and 0.02 give 20.
            int interval = 20;
            if (log.DataTable.Count > 1)
            {
                interval = (int)Math.Round(1000F * (log.DataTable[1].GetColumn(Fennoro.Log.Data.ColumnType.Depth) - log.DataTable[0].GetColumn(Fennoro.Log.Data.ColumnType.Depth)));
            }

            // A fresh builder for each call, so earlier results are never mixed in.
            var treeBuilder = _treeBuilderFactory();
            foreach (var layer in _layerDetector.CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(samples, interval))
            {
                treeBuilder.Insert(layer);
            }
            // The builder must also be of the reader factory's input type, or this cast throws.
            return _treeReaderFactory((GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK)treeBuilder);
        }
    }
}
