// Replacement for the Aliyun MNS client's request and response models (no registry serves it).
using System;

namespace Aliyun.MNS.Model
{
    public class QueueAttributes
    {
        public uint DelaySeconds { get; set; }

        public uint VisibilityTimeout { get; set; } = 30;

        public uint MaximumMessageSize { get; set; } = 65536;

        public uint MessageRetentionPeriod { get; set; } = 345600;

        public uint PollingWaitSeconds { get; set; }
    }

    public class CreateQueueRequest
    {
        public string QueueName { get; set; }

        public QueueAttributes Attributes { get; } = new QueueAttributes();
    }

    public class SubscriptionAttributes
    {
        public enum NotifyStrategy
        {
            BACKOFF_RETRY,
            EXPONENTIAL_DECAY_RETRY
        }

        public enum NotifyContentFormat
        {
            XML,
            JSON,
            SIMPLIFIED
        }
    }

    public class SubscribeRequest
    {
        public string SubscriptionName { get; set; }

        public string EndPoint { get; set; }

        public SubscriptionAttributes.NotifyStrategy Strategy { get; set; }

        public SubscriptionAttributes.NotifyContentFormat ContentFormat { get; set; }

        public string FilterTag { get; set; }
    }

    public class Message
    {
        public string Id { get; set; }

        public string ReceiptHandle { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// How many times the message has been received, this time included.
        /// </summary>
        public uint DequeueCount { get; set; }
    }

    public class ReceiveMessageResponse
    {
        public Message Message { get; set; }
    }

    public class ChangeMessageVisibilityRequest
    {
        public string ReceiptHandle { get; set; }

        public uint VisibilityTimeout { get; set; }
    }

    public class ChangeMessageVisibilityResponse
    {
        public string ReceiptHandle { get; set; }

        public DateTime NextVisibleTime { get; set; }
    }
}
