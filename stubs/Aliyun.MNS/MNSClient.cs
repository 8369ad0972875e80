// Replacement for the Aliyun MNS client (no registry serves it): the client of the MNS queue
// service at the end point given (http://host:port/path of the service, stubs/MessageServices
// here). Queues and topics are addressed by name; the keys go with each request.
using System.Net.Http;
using Aliyun.MNS.Model;
using Aliyun.MNS.Runtime;

namespace Aliyun.MNS
{
    public interface IMNS
    {
        void CreateQueue(CreateQueueRequest request);

        Queue GetNativeQueue(string queueName);

        Topic GetNativeTopic(string topicName);
    }

    public class MNSClient : IMNS
    {
        private readonly MnsHttp http;

        public MNSClient(string accessKeyId, string secretAccessKey, string endpoint)
        {
            http = new MnsHttp(endpoint, accessKeyId);
        }

        /// <summary>
        /// Throws MNSException "QueueAlreadyExist" when the queue is there already.
        /// </summary>
        public void CreateQueue(CreateQueueRequest request)
        {
            QueueAttributes a = request.Attributes;
            http.Send(HttpMethod.Put, "/queues/" + MnsHttp.Escape(request.QueueName)
                + "?DelaySeconds=" + a.DelaySeconds + "&VisibilityTimeout=" + a.VisibilityTimeout
                + "&MaximumMessageSize=" + a.MaximumMessageSize + "&MessageRetentionPeriod=" + a.MessageRetentionPeriod
                + "&PollingWaitSeconds=" + a.PollingWaitSeconds).Dispose();
        }

        public Queue GetNativeQueue(string queueName)
        {
            return new Queue(queueName, http);
        }

        public Topic GetNativeTopic(string topicName)
        {
            return new Topic(topicName, http);
        }
    }
}
