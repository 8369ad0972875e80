/*
 * Wraps UftSystemClient.SyncData with helpers that pack SQL text and named parameters into an
 * ExecuteCommandParameter, serialize it to JSON and tag the request with a UscState and a type
 * name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ufida.T.SM.ProduceConsumerLib.UftSystem;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Services
{
    public class SqlExecuteCommandClient : UftSystemClient
    {
        /// <summary>
        /// TypeNameHandling.All writes $type metadata for objects in the JSON, including the values
        /// inside Parameters, so their .NET types travel with the data; the settings object is a
        /// shared, writable static.
        /// </summary>
        public static JsonSerializerSettings Setting = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All };
        public SqlExecuteCommandClient(string baseAddress) : base(baseAddress)
        {

        }

        /// <summary>
        /// Sends the statement with state ExecuteCommand and type name "ExecuteCommand"; Update in
        /// SaaSAuthenticationService blocks on this call.
        /// </summary>
        public async Task<ProduceResult> ExecuteCommand(string sql, Dictionary<string, object> parameters)
        {
            string data = JsonConvert.SerializeObject(new ExecuteCommandParameter() { Sql = sql, Parameters = parameters }, Setting);
            UscState state = UscState.ExecuteCommand;
            return await SyncData(data, state, "ExecuteCommand");
        }

        /// <summary>
        /// Differs from ExecuteCommand only in the state; the type name sent is still
        /// "ExecuteCommand".
        /// </summary>
        public async Task<ProduceResult> StoredProcedure(string sql, Dictionary<string, object> parameters)
        {
            string data = JsonConvert.SerializeObject(new ExecuteCommandParameter() { Sql = sql, Parameters = parameters }, Setting);
            UscState state = UscState.StoredProcedure;
            return await SyncData(data, state, "ExecuteCommand");
        }

        /// <summary>
        /// The type name is the entity class name plus "Insert", e.g. EapCard gives
        /// "EapCardInsert".
        /// </summary>
        public async Task<ProduceResult> Insert<TEntity>(string sql, Dictionary<string, object> parameters)
        {
            string data = JsonConvert.SerializeObject(new ExecuteCommandParameter() { Sql = sql, Parameters = parameters }, Setting);
            UscState state = UscState.Insert;
            return await SyncData(data, state, typeof(TEntity).Name + "Insert");
        }

        /// <summary>
        /// Same as the generic Insert, but the type name is built from the given table name plus
        /// "Insert".
        /// </summary>
        public async Task<ProduceResult> Insert(string tableName, string sql, Dictionary<string, object> parameters)
        {
            string data = JsonConvert.SerializeObject(new ExecuteCommandParameter() { Sql = sql, Parameters = parameters }, Setting);
            UscState state = UscState.Insert;
            return await SyncData(data, state, tableName + "Insert");
        }
    }
}
