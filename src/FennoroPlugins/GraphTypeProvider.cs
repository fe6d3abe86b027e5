/*
 * Builds a fixed, read-only lookup from each SwlGraphType to its descriptive info: a localized
 * title plus English and metric units taken from the column definitions the unit retriever
 * supplies. The constructor fetches the pressure and float column definitions, wraps three entries
 * in the private SwlGraphTypeInfo class and keys them by graph type. GraphTypes then returns that
 * same dictionary on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DictionaryExtensions = RalmeRio.Extensions.DictionaryExtensions;
using Fennoro.Apps.DisplayLog.Log;
using IGraphTypes = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL;
using ISwlGraphTypeInfo = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC;
using UnitAndHandler = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
using Fennoro.Log.Data;

namespace FennoroPlugins
{
    public class GraphTypeProvider : IGraphTypes
    {
        private readonly IDictionary<SwlGraphType, ISwlGraphTypeInfo> typeInfo;

        public GraphTypeProvider(IUnitRetriever unitRetriever)
        {
            // Both lookups below use the indexer, so a retriever without a Pressure or Float entry
            // makes construction fail with KeyNotFoundException.
            IDictionary<ColumnType, ISwlColumnDefinition> units = unitRetriever.MakeTitleLookup();
            var swlPressureUnit = units[ColumnType.Pressure];
            var swlFloatUnit = units[ColumnType.Float];

            // Measured and true pressure share the pressure column's units, while static water
            // level uses the float column's units.
            var swlGraphTypes =
                new List<SwlGraphTypeInfo>
                {
                    new SwlGraphTypeInfo(SwlGraphType.MeasuredPressure, Resources.MeasuredPressureTitle, swlPressureUnit),
                    new SwlGraphTypeInfo(SwlGraphType.TruePressure, Resources.TruePressureTitle,swlPressureUnit),
                    new SwlGraphTypeInfo(SwlGraphType.StaticWaterLevel, Resources.StaticWaterLevelTitle, swlFloatUnit)
                };

            // ToDictionary throws on a repeated key, so each entry in the list above must have a
            // distinct SwlGraphType.
            typeInfo = DictionaryExtensions.AsReadOnly<SwlGraphType, ISwlGraphTypeInfo>(
                swlGraphTypes.ToDictionary((sgti) => sgti.GraphType, (sgti) => (ISwlGraphTypeInfo) sgti));
        }

        public IDictionary<SwlGraphType, ISwlGraphTypeInfo> GraphTypes => typeInfo;

        private class SwlGraphTypeInfo : ISwlGraphTypeInfo, ISwlColumnInfoV5Extended
        {
            public SwlGraphType GraphType { get; }
            public string Name { get; private set; }
            /// <summary>
            /// Derived from the English unit only; MetricUnit is not consulted.
            /// </summary>
            public UnitType UnitType => EnglishUnit.UnitType;
            public UnitAndHandler EnglishUnit { get; private set; }
            public UnitAndHandler MetricUnit { get; private set; }

            public string UnitHandlerKey { get; private set; }

            /// <summary>
            /// Always yields null for these graph types.
            /// </summary>
            public virtual float[,] RetrieveCustomData()
            {
                return null;
            }


            public SwlGraphTypeInfo(SwlGraphType swlGraphType, string name, ISwlColumnInfoV5Extended info)
            {
                // Rejects any value not declared in SwlGraphType, such as an out-of-range integer
                // cast to the enum.
                if (!Enum.GetValues(typeof(SwlGraphType)).Cast<SwlGraphType>().Contains(swlGraphType))
                {
                    throw new InvalidEnumArgumentException(nameof(swlGraphType), (int)swlGraphType, typeof(SwlGraphType));
                }

                GraphType = swlGraphType;
                Name = name;

                // The units and handler key are read from the column definition once, here, and
                // stored on this object.
                EnglishUnit = info.EnglishUnit;
                MetricUnit = info.MetricUnit;

                UnitHandlerKey = info.UnitHandlerKey;
            }

            public UnitAndHandler GetDefaultUnit(UnitSystem unitSystem)
            {
                // Any UnitSystem value other than English or Metric throws rather than falling
                // back to either unit.
                switch (unitSystem)
                {
                    case UnitSystem.English:
                        return EnglishUnit;
                    case UnitSystem.Metric:
                        return MetricUnit;
                    default:
                        throw new InvalidEnumArgumentException();
                }
            }

        }
    }
}
