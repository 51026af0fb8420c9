/*
 * Result of a report generation request: success flag, error text, MIME type and file bytes.
 */
namespace Evrerel.Core.Report
{
    public class ReportModel
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public string MIMEType { get; set; }
        public byte[] ReportFile { get; set; }
    }
}
