using System.Collections;
using System.Collections.Generic;

namespace RatioHpt.Logs
{
    /// <summary>
    /// One row of a log: the values in the order of the log's file columns.
    /// </summary>
    public class DataRow : IEnumerable<float>
    {
        private readonly float[] values;

        public DataRow(IEnumerable<float> rowValues)
        {
            values = new List<float>(rowValues).ToArray();
        }

        public float this[int column] => values[column];

        public IEnumerator<float> GetEnumerator() => ((IEnumerable<float>)values).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => values.GetEnumerator();
    }

    /// <summary>
    /// The rows of a log, in file order.
    /// </summary>
    public class DataTable : List<DataRow>
    {
    }
}
