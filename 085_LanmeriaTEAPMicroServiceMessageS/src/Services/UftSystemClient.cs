/*
 * Posts a payload to a remote sync endpoint and turns the JSON reply into a ProduceResult. The
 * constructor stores a base address. Each SyncData call builds its own handler and HttpClient,
 * encrypts the data with EncryptUtils, and wraps it with the state, type name and the GetAddress
 * value before posting. Failures are logged and returned as a ProduceResult carrying a code, not
 * thrown.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Ufida.T.SM.ProduceConsumerLib.UftSystem;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Services
{
    public class UftSystemClient
    {
        private readonly string _baseAddress;

        private static string GetAddress()
        {
            return "000000";
        }

        public UftSystemClient(string baseAddress)
        {
            _baseAddress = baseAddress;
        }

        public async Task<ProduceResult> SyncData(string data, UscState state, string typeName)
        {
            try
            {
                // Logs the call details at Warning level; only the payload length is logged, not its content.
                Log.Warning(string.Format("SyncData: dataLength【{0}】,state:【{1}】,typeName:【{2}】,address:【{3}】", data?.Length ?? 0, state, typeName, GetAddress()));
                using (var handler = new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.None })
                using (var httpclient = new HttpClient(handler))
                {
                    // A relative or malformed base address makes the Uri constructor throw, which
                    // the general catch turns into code "401".
                    httpclient.BaseAddress = new Uri(_baseAddress);

                    var encrypt = new EncryptUtils();

                    var content = new StringContent(JsonConvert.SerializeObject(new
                    {
                        Data = encrypt.Encrypto(data),
                        ProduceRequestState = state,
                        TypeName = typeName,
                        Address = GetAddress()
                    }), Encoding.UTF8, "text/json");

                    // Reading Result on PostAsync blocks the call, and any failure of the request
                    // surfaces wrapped in an AggregateException, which is handled by the catch
                    // returning "402".
                    var responseString = await httpclient.PostAsync("/api/UftSystem/sync", content).Result.Content.ReadAsStringAsync().ConfigureAwait(false);
                    Log.Warning("responseString:" + responseString);
                    // A reply that is not valid JSON makes deserialization throw, giving code
                    // "401".
                    return JsonConvert.DeserializeObject<ProduceResult>(responseString);
                }
            }
            catch (AggregateException aggregateException)
            {
                foreach (Exception exception in aggregateException.InnerExceptions)
                {
                    // Only the nested inner exception is logged for each entry, so an entry
                    // without one produces a log line with no message.
                    Log.Error("SyncData error 0: " + exception?.InnerException?.Message + exception?.InnerException?.StackTrace);
                }
                // The whole exception object is returned in Data along with its message.
                return new ProduceResult() { Code = "402", Message = aggregateException.Message, Data = aggregateException };
            }
            catch (Exception ex)
            {
                Log.Error("SyncData error: " + ex.Message + ex.StackTrace);
                return new ProduceResult() { Code = "401", Message = ex.Message, Data = ex };
            }
        }
    }
}
