/*
 * Registers ReportService as the transient IReportService. IAuthClient, logging and ReportSetting
 * options must be registered elsewhere for it to resolve.
 */
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ReportServiceCollectionExtensions
    {
        public static IServiceCollection AddVtReportService(this IServiceCollection services)
        {
            services.AddTransient<Evrerel.Core.Report.IReportService, Evrerel.Core.Report.ReportService>();
            // Returns the same collection so registrations can be chained.
            return services;
        }
    }
}
