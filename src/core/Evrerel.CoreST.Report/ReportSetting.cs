/*
 * Bound from configuration: report service base address plus account and key values.
 */
namespace Evrerel
{
    public class ReportSetting
    {
        public string ReportService { get; set; }
        public string Account { get; set; }
        public string Key { get; set; }
    }
}
