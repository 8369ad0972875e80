// Replacement for the Aliyun MNS client's queue (no registry serves it): receive (long poll),
// delete and change the visibility of messages through the MNS queue service.
using System;
using System.Globalization;
using System.Net.Http;
using Aliyun.MNS.Model;
using Aliyun.MNS.Runtime;

namespace Aliyun.MNS
{
    public class Queue
    {
        private readonly string path;
        private readonly MnsHttp http;

        internal Queue(string queueName, MnsHttp http)
        {
            path = "/queues/" + MnsHttp.Escape(queueName) + "/messages";
            this.http = http;
        }

        /// <summary>
        /// Waits up to waitSeconds for a visible message; throws MNSException "MessageNotExist"
        /// when none came.
        /// </summary>
        public ReceiveMessageResponse ReceiveMessage(uint waitSeconds)
        {
            using (HttpResponseMessage r = http.Send(HttpMethod.Get, path + "?waitseconds=" + waitSeconds))
            {
                return new ReceiveMessageResponse
                {
                    Message = new Message
                    {
                        Id = MnsHttp.Header(r, "x-mns-message-id"),
                        ReceiptHandle = MnsHttp.Header(r, "x-mns-receipt-handle"),
                        DequeueCount = uint.Parse(MnsHttp.Header(r, "x-mns-dequeue-count")),
                        Body = r.Content.ReadAsStringAsync().Result
                    }
                };
            }
        }

        public void DeleteMessage(string receiptHandle)
        {
            http.Send(HttpMethod.Delete, path + "?ReceiptHandle=" + MnsHttp.Escape(receiptHandle)).Dispose();
        }

        public ChangeMessageVisibilityResponse ChangeMessageVisibility(ChangeMessageVisibilityRequest request)
        {
            using (HttpResponseMessage r = http.Send(HttpMethod.Put, path + "?ReceiptHandle=" + MnsHttp.Escape(request.ReceiptHandle)
                + "&VisibilityTimeout=" + request.VisibilityTimeout))
            {
                return new ChangeMessageVisibilityResponse
                {
                    ReceiptHandle = MnsHttp.Header(r, "x-mns-receipt-handle"),
                    NextVisibleTime = DateTime.Parse(MnsHttp.Header(r, "x-mns-next-visible-time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                };
            }
        }
    }
}
