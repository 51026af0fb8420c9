/*
 * Request that is posted to the report service: a report type, a file name, one or more SQL
 * queries with named parameter values, and string parameters for the report. ReportQuerySql's
 * two-argument constructor leaves OrderNo at its default of 0.
 */
using System.Collections.Generic;

namespace Evrerel.Core.Report
{
    public class ReportQueryParameter
    {
        public string ReportType { get; set; }
        public string ReportFileName { get; set; }
        public ReportQuerySql[] QuerySQLs { get; set; }

        public Dictionary<string, string> ReportParams { get; set; }
    }

    public class ReportQuerySql
    {
        public ReportQuerySql()
        {

        }
        public ReportQuerySql(string sql, Dictionary<string, object> sqlParams)
        {
            SQL = sql;
            SqlParameters = sqlParams;
        }
        public int OrderNo { get; set; }
        public string SQL { get; set; }
        public Dictionary<string, object> SqlParameters { get; set; }
    }
}
