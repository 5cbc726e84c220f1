// Stand-in for PortableRest (not served here): a real HTTP call through HttpClient. Each {name}
// placeholder of the request's resource is replaced by its URL-escaped segment, the client's headers
// are sent, and the JSON body is read with Newtonsoft.Json. Where the environment variable
// REST_BASE_URL is set, it takes the place of the client's BaseUrl.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace PortableRest
{
    /// <summary>
    /// The content types a request can carry.
    /// </summary>
    public enum ContentTypes
    {
        /// <summary>application/json</summary>
        Json
    }

    /// <summary>
    /// One request: a resource with {name} placeholders and the method to call it with.
    /// </summary>
    public class RestRequest
    {
        private readonly string _resource;
        private readonly HttpMethod _method;
        private readonly Dictionary<string, string> _segments = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RestRequest"/> class.
        /// </summary>
        public RestRequest(string resource, HttpMethod method)
        {
            _resource = resource;
            _method = method;
        }

        /// <summary>
        /// Gets or sets the content type of the request.
        /// </summary>
        public ContentTypes ContentType { get; set; }

        /// <summary>
        /// Sets the value of the {key} placeholder; a key without a placeholder is ignored.
        /// </summary>
        public void AddUrlSegment(string key, string value)
        {
            _segments[key] = value;
        }

        internal HttpRequestMessage ToMessage(string baseUrl)
        {
            var resource = _resource;
            foreach (var segment in _segments)
                resource = resource.Replace("{" + segment.Key + "}", Uri.EscapeDataString(segment.Value ?? ""));

            var message = new HttpRequestMessage(_method, baseUrl.TrimEnd('/') + resource);
            message.Headers.Accept.ParseAdd("application/json");
            return message;
        }
    }

    /// <summary>
    /// Calls a REST service at BaseUrl with the headers added to it.
    /// </summary>
    public class RestClient
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly List<KeyValuePair<string, string>> _headers = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Gets or sets the service's address; REST_BASE_URL, where set, is used instead.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Adds a header sent with every request of this client.
        /// </summary>
        public void AddHeader(string key, string value)
        {
            _headers.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// Sends the request and reads the JSON answer as T; an empty body gives default(T), and a
        /// status other than success throws.
        /// </summary>
        public async Task<T> ExecuteAsync<T>(RestRequest request)
        {
            var baseUrl = Environment.GetEnvironmentVariable("REST_BASE_URL");
            using (var message = request.ToMessage(string.IsNullOrEmpty(baseUrl) ? BaseUrl : baseUrl))
            {
                foreach (var header in _headers)
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);

                using (var response = await Http.SendAsync(message).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
                }
            }
        }
    }
}
