/*
 * Sends JSON requests through a new WebClient per call, resolves each route against the configured
 * base address and deserializes the reply with Json.NET. Failures without an HTTP response, such
 * as an unreachable host, propagate as the original WebException.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace WebserviceClients.Rest
{
    /// <summary>
    /// Chamadas JSON ao serviço REST do ERP, cujo endereço é a configuração "EnderecoDoServico".
    /// Uma chamada recusada lança uma exceção com a mensagem do serviço.
    /// </summary>
    public static class RestClient
    {
        public static T Get<T>(string rota)
        {
            return JsonConvert.DeserializeObject<T>(Envia("GET", rota, null));
        }

        public static T Post<T>(string rota, object corpo)
        {
            return JsonConvert.DeserializeObject<T>(Envia("POST", rota, corpo));
        }

        public static void Post(string rota, object corpo)
        {
            Envia("POST", rota, corpo);
        }

        /// <summary>
        /// Any verb other than GET uploads the serialized body. The route is resolved against
        /// BaseAddress by URI rules, so if the base address does not end with a slash, its last
        /// path segment is replaced by the route.
        /// </summary>
        private static string Envia(string metodo, string rota, object corpo)
        {
            using (var cliente = new WebClient { Encoding = Encoding.UTF8 })
            {
                cliente.BaseAddress = ConfigurationManager.AppSettings["EnderecoDoServico"];
                cliente.Headers[HttpRequestHeader.ContentType] = "application/json";
                try
                {
                    return metodo == "GET"
                        ? cliente.DownloadString(rota)
                        : cliente.UploadString(rota, metodo, JsonConvert.SerializeObject(corpo));
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    // The response body is read as UTF-8 and becomes the exception message, with
                    // the WebException kept as the inner exception.
                    using (var leitor = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        throw new InvalidOperationException(leitor.ReadToEnd(), ex);
                    }
                }
            }
        }
    }
}
