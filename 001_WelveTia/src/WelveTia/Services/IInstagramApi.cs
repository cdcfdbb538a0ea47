/*
 * Refit interface for Instagram's current-user endpoint, sending a JSON content type.
 */
using Refit;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelveTia.Services
{
    [Headers("Content-Type: application/json")]
    public interface IInstagramApi
    {
        /// <summary>
        /// Puts the token in the query string and returns the raw response.
        /// </summary>
        [Get("/v1/users/self/?access_token={accessToken}")]
        Task<HttpResponseMessage> GetUser(string accessToken);
    }
}
