/*
 * Extends the framework HttpRequestException with the failing status code and the request and
 * response text; each constructor rejects success codes before storing anything.
 */
using System;
using System.Net;

namespace WELNOTIA.Data.Net
{
    public class HttpRequestException : System.Net.Http.HttpRequestException
    {
        public HttpStatusCode StatusCode { get; private set; }
        public string Reason { get; private set; }
        public string RequestPhrase { get; private set; }
        public string ResponsePhrase { get; private set; }

        public HttpRequestException(string exMessage, HttpStatusCode statusCode, string requestMessage, string responseMessage)
            : base(exMessage)
        {
            // HttpStatusCode.OK is 200 and MultipleChoices is 300, so 204 throws here while 199 or
            // 304 is accepted.
            if (statusCode >= HttpStatusCode.OK && statusCode < HttpStatusCode.MultipleChoices)
            {
                throw new InvalidOperationException("HttpStatusCode was in the Successful range (200-299)");
            }

            this.StatusCode = statusCode;
            // Enum name of the code, e.g. NotFound for 404; a code with no named member becomes
            // its digits, such as 499.
            this.Reason = statusCode.ToString();
            this.RequestPhrase = requestMessage;
            this.ResponsePhrase = responseMessage;
        }

        /// <summary>
        /// No message is passed, so the base exception keeps its default message.
        /// </summary>
        public HttpRequestException(HttpStatusCode statusCode, string requestMessage, string responseMessage)
        {
            if (statusCode >= HttpStatusCode.OK && statusCode < HttpStatusCode.MultipleChoices)
            {
                throw new InvalidOperationException("HttpStatusCode was in the Successful range (200-299)");
            }

            this.StatusCode = statusCode;
            this.Reason = statusCode.ToString();
            this.RequestPhrase = requestMessage;
            this.ResponsePhrase = responseMessage;
        }
    }
}
