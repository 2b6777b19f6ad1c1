// Stand-in for FastReport: a registered data source (one DataTable) that a report may use when enabled.
using System.Data;

namespace FastReport
{
    public class DataSourceBase
    {
        private readonly DataTable table;
        private bool enabled;

        public DataSourceBase(DataTable table)
        {
            this.table = table;
        }

        public DataTable Table
        {
            get { return table; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
