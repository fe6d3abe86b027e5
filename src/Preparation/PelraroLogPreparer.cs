namespace Preparation
{
    using System;
    using System.Runtime.CompilerServices;

    using Fennoro.Log.Data;

    /// <summary>
    /// Preparer for Pelraro logs; the factory and settings go straight to the base class.
    /// </summary>
    internal class PelraroLogPreparer : LogPreparerBase, ILogPreparer, ILogTypeFilter, DataPreparation.IDataSource, DataPreparation.IDataTableProvider
    {
        private static System.Collections.Generic.IList<LogType> SupportedLogTypes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PelraroLogPreparer(
            Func<DataPreparation.IDataSource,
                DataPreparation.IDataTable> dataTableFactory,
            ILogSettings settings)
            : base(dataTableFactory, settings)
        {
            Protection.RuntimeGuard.Check();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PelraroLogPreparer()
        {
            Protection.RuntimeGuard.Check();
            // Wrapped read-only so callers cannot alter the set; Pelraro is the only supported type.
            SupportedLogTypes =
                new System.Collections.Generic.List<LogType> { LogType.Pelraro }.AsReadOnly();
        }
    }
}
