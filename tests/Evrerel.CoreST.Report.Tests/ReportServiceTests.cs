/*
 * Tests the report service end to end through real dependency injection, with the test class
 * itself acting as the HttpMessageHandler behind AuthClient. SendAsync records the URL and body of
 * each request and answers with the canned text that Generate stored. Each test therefore calls
 * Generate first, then checks the captured fields and the returned model.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Evrerel.Core.Common.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Evrerel.Core.Report.Tests
{
    public class ReportServiceTests : HttpMessageHandler
    {
        private string _answer;
        private string _url;
        private string _body;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            _url = request.RequestUri.ToString();
            _body = await request.Content.ReadAsStringAsync();
            return new HttpResponseMessage { Content = new StringContent(_answer) };
        }

        private Task<ReportModel> Generate(string answer)
        {
            _answer = answer;
            var services = new ServiceCollection().AddLogging();
            // The doubled trailing slash checks that the base address and the path are joined with
            // a single slash, as asserted below.
            services.Configure<ReportSetting>(s => s.ReportService = "http://report.test//");
            services.AddSingleton<IAuthClient>(new AuthClient(new HttpClient(this)));
            var report = services.AddVtReportService().BuildServiceProvider().GetRequiredService<IReportService>();
            return report.GenerateReportAsync(new ReportQueryParameter
            {
                ReportType = "PDF",
                ReportParams = new Dictionary<string, string> { ["id"] = "42" }
            });
        }

        [Fact]
        public async Task GenerateReportPostsParameterAndReturnsModel()
        {
            // JSON carries byte arrays as base64, so "AQI=" must come back as the bytes 1 and 2.
            var model = await Generate("{\"Success\":true,\"MIMEType\":\"text/plain\",\"ReportFile\":\"AQI=\"}");

            Assert.Equal("http://report.test/api/report/generate", _url);
            Assert.Contains("\"ReportType\":\"PDF\"", _body);
            Assert.Contains("\"ReportParams\":{\"id\":\"42\"}", _body);
            Assert.True(model.Success);
            Assert.Equal("text/plain", model.MIMEType);
            Assert.Equal(new byte[] { 1, 2 }, model.ReportFile);
        }

        /// <summary>
        /// A JSON null reply yields a model carrying an error message, while an empty reply yields
        /// no model at all.
        /// </summary>
        [Theory]
        [InlineData("null", "Generate report error")]
        [InlineData("", null)]
        public async Task GenerateReportWithoutModel(string answer, string error)
        {
            var model = await Generate(answer);

            Assert.Equal(error == null, model == null);
            Assert.Equal(error, model?.Error);
        }
    }
}
