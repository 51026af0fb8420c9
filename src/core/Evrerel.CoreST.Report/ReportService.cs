/*
 * Sends a report request to a remote report API and turns the JSON reply into a ReportModel. The
 * base address comes from ReportSetting, the POST goes through the injected IAuthClient, and
 * failures surface as a null result or as a model whose Error is set.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Evrerel.Core.Common.Http;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace Evrerel.Core.Report
{
    public interface IReportService
    {
        Task<ReportModel> GenerateReportAsync(ReportQueryParameter reportParameter);
    }


    public class ReportService : IReportService
    {
        private readonly ILogger _logger;
        private readonly IAuthClient _httpClient;
        private readonly ReportSetting _settings;

        /// <summary>
        /// The settings are read from IOptions once, here, so later changes to the options are not
        /// seen by this instance.
        /// </summary>
        public ReportService(ILogger<ReportService> logger, IOptions<ReportSetting> appSettings, IAuthClient authClient)
        {
            _logger = logger;
            _httpClient = authClient;
            _settings = appSettings.Value;

        }


        public async Task<ReportModel> GenerateReportAsync(ReportQueryParameter reportParameter)
        {
            // Stays null when the reply is null or empty, so callers must check for null as well
            // as for Error.
            ReportModel result = null;

            var apiBase = _settings.ReportService;

            while (apiBase.EndsWith("/"))
            {
                apiBase = apiBase.Substring(0, apiBase.Length - 1);
            }

            var content = await _httpClient.HttpPostAsync<ReportQueryParameter>(apiBase + "/api/report/generate", reportParameter);
            if (!string.IsNullOrEmpty(content))
            {
                result = JsonConvert.DeserializeObject<ReportModel>(content);
                // A reply body of the JSON literal null deserializes to null; the substitute model
                // keeps Success at its default of false.
                if (result == null)
                {
                    _logger.LogError("GenerateReportAsync: {0}", "Generate report error");
                    result = new ReportModel();
                    result.Error = "Generate report error";
                    return result;
                }

                try
                {
                    return result;
                }
                catch (Exception ex)
                {
                    _logger.LogError("GenerateReportAsync {0}", ex);
                    result.Error = ex.GetBaseException().Message;
                    return result;
                }
             
            }

            return result;
        }




    }
}
