// Stand-in for the report server: it renders no report; its ReportFile is plain text
// that echoes the request's ReportType, ReportFileName and ReportParams.
#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
#:project ../src/core/Evrerel.CoreST.Report
using System.Text;
using Evrerel.Core.Report;

var app = WebApplication.Create(args);
app.MapPost("/api/report/generate", (ReportQueryParameter p) => new ReportModel
{
    Success = true,
    MIMEType = "text/plain",
    ReportFile = Encoding.UTF8.GetBytes(string.Join("\n", new[] { p.ReportType + " " + p.ReportFileName }
        .Concat((p.ReportParams ?? new()).Select(e => e.Key + "=" + e.Value))))
});
app.Run();
