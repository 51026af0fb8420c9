// dotnet run examples/ReportExample.cs -- http://127.0.0.1:5080/ Invoice.frx id=42 month=2026-11
#:package Microsoft.Extensions.Logging.Console@8.0.1
#:project ../src/core/Evrerel.CoreST.Report
using System.Text;
using Evrerel;
using Evrerel.Core.Common.Http;
using Evrerel.Core.Report;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

var services = new ServiceCollection().AddLogging(b => b.AddConsole());
services.Configure<ReportSetting>(s => s.ReportService = args[0]);
services.AddSingleton<IAuthClient>(new AuthClient(new HttpClient()));
var report = services.AddVtReportService().BuildServiceProvider().GetRequiredService<IReportService>();
// Arguments after the first two are split at their first '=' only, so month=2026-11 gives key
// month and value 2026-11; an argument without '=' or a repeated key throws before any request is
// sent.
var model = await report.GenerateReportAsync(new ReportQueryParameter
{
    ReportType = "PDF",
    ReportFileName = args[1],
    ReportParams = args.Skip(2).Select(a => a.Split('=', 2)).ToDictionary(a => a[0], a => a[1])
});
Console.WriteLine($"Success: {model.Success} Error: {model.Error} MIMEType: {model.MIMEType}");
// Prints the returned bytes as UTF-8 text.
Console.WriteLine(Encoding.UTF8.GetString(model.ReportFile));
