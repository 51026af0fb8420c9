/*
 * Posts any object as a UTF-8 JSON body and returns the reply body as a string; the interface lets
 * tests swap in their own HTTP handler.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Evrerel.Core.Common.Http
{
    public interface IAuthClient
    {
        Task<string> HttpPostAsync<T>(string url, T data);
    }

    public class AuthClient : IAuthClient
    {
        private readonly HttpClient _httpClient;

        public AuthClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<string> HttpPostAsync<T>(string url, T data)
        {
            var body = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            // The reply body is read whatever the status code, so the caller must handle error
            // replies.
            var response = await _httpClient.PostAsync(url, body);
            return await response.Content.ReadAsStringAsync();
        }
    }
}
