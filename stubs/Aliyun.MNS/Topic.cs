// Replacement for the Aliyun MNS client's topic (no registry serves it): subscriptions that push
// the topic's messages into queues of the MNS queue service.
using System.Net.Http;
using Aliyun.MNS.Model;
using Aliyun.MNS.Runtime;

namespace Aliyun.MNS
{
    public class Topic
    {
        private readonly string path;
        private readonly MnsHttp http;

        internal Topic(string topicName, MnsHttp http)
        {
            path = "/topics/" + MnsHttp.Escape(topicName) + "/subscriptions/";
            this.http = http;
        }

        /// <summary>
        /// The end point a subscription names to push into the queue.
        /// </summary>
        public string GenerateQueueEndpoint(string queueName)
        {
            return "queues/" + queueName;
        }

        /// <summary>
        /// Throws MNSException "SubscriptionAlreadyExist" when the name is taken on this topic.
        /// </summary>
        public void Subscribe(SubscribeRequest request)
        {
            http.Send(HttpMethod.Put, path + MnsHttp.Escape(request.SubscriptionName) + "?Endpoint=" + MnsHttp.Escape(request.EndPoint)
                + "&FilterTag=" + MnsHttp.Escape(request.FilterTag ?? "") + "&ContentFormat=" + request.ContentFormat).Dispose();
        }

        public void Unsubscribe(string subscriptionName)
        {
            http.Send(HttpMethod.Delete, path + MnsHttp.Escape(subscriptionName)).Dispose();
        }
    }
}
