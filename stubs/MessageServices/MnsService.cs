// Stand-in for the MNS queue service (see Program.cs), in memory. Under /mns/:
//   PUT    queues/{q}?DelaySeconds=&VisibilityTimeout=   creates a queue (409 QueueAlreadyExist)
//   GET    queues/{q}                                     its attributes: x-mns-active-messages
//          (visible now) and x-mns-inactive-messages (delayed or hidden)
//   POST   queues/{q}/messages                            sends the body to the queue
//   GET    queues/{q}/messages?waitseconds=               receives the first visible message,
//          which stays hidden for the queue's VisibilityTimeout (404 MessageNotExist after the wait)
//   DELETE queues/{q}/messages?ReceiptHandle=             deletes the received message
//   PUT    queues/{q}/messages?ReceiptHandle=&VisibilityTimeout=   hides it that long from now
//   PUT    topics/{t}/subscriptions/{s}?Endpoint=queues/{q}&FilterTag=   subscribes the queue
//   DELETE topics/{t}/subscriptions/{s}                    unsubscribes
//   POST   topics/{t}/messages?MessageTag=                publishes the body to every subscribed
//          queue whose filter tag is empty or equals the message tag
// A received message carries its id, receipt handle and dequeue count in x-mns-* headers and its
// body as the answer; queues get the message body alone (the SIMPLIFIED format).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace MessageServices
{
    public static class MnsService
    {
        private class QueuedMessage
        {
            public string Id = Guid.NewGuid().ToString("N");
            public string ReceiptHandle;
            public string Body;
            public int DequeueCount;
            public DateTime VisibleAt;
        }

        private class MessageQueue
        {
            public int DelaySeconds;
            public int VisibilityTimeout;
            public readonly List<QueuedMessage> Messages = new List<QueuedMessage>();
        }

        private static readonly object state = new object();
        private static readonly Dictionary<string, MessageQueue> queues = new Dictionary<string, MessageQueue>();
        // topic -> subscription name -> (queue name, filter tag)
        private static readonly Dictionary<string, Dictionary<string, KeyValuePair<string, string>>> topics = new Dictionary<string, Dictionary<string, KeyValuePair<string, string>>>();

        internal static void Serve(HttpListenerContext context, string[] path)
        {
            string method = context.Request.HttpMethod;
            Func<string, string> query = name => context.Request.QueryString[name];
            if (path.Length == 2 && path[0] == "queues" && method == "PUT")
            {
                lock (state)
                {
                    if (queues.ContainsKey(path[1]))
                    {
                        Program.Reply(context, 409, "QueueAlreadyExist", "queue " + path[1] + " exists");
                        return;
                    }
                    queues[path[1]] = new MessageQueue { DelaySeconds = Number(query("DelaySeconds"), 0), VisibilityTimeout = Number(query("VisibilityTimeout"), 30) };
                }
                Program.Reply(context, 201, null, "");
            }
            else if (path.Length == 2 && path[0] == "queues" && method == "GET")
            {
                lock (state)
                {
                    MessageQueue queue;
                    if (!queues.TryGetValue(path[1], out queue))
                    {
                        Program.Reply(context, 404, "QueueNotExist", "queue " + path[1] + " does not exist");
                        return;
                    }
                    int active = queue.Messages.Count(m => m.VisibleAt <= DateTime.UtcNow);
                    Program.Reply(context, 200, null, "", "x-mns-active-messages", active.ToString(),
                        "x-mns-inactive-messages", (queue.Messages.Count - active).ToString());
                }
            }
            else if (path.Length == 3 && path[0] == "queues" && path[2] == "messages")
            {
                MessageQueue queue;
                lock (state)
                {
                    queues.TryGetValue(path[1], out queue);
                }
                if (queue == null)
                {
                    Program.Reply(context, 404, "QueueNotExist", "queue " + path[1] + " does not exist");
                }
                else if (method == "POST")
                {
                    Program.Reply(context, 201, null, "", "x-mns-message-id", Send(queue, Program.Body(context)));
                }
                else if (method == "GET")
                {
                    Receive(context, queue, Number(query("waitseconds"), 0));
                }
                else
                {
                    Settle(context, queue, query("ReceiptHandle"), method == "DELETE" ? (int?)null : Number(query("VisibilityTimeout"), 0));
                }
            }
            else if (path.Length == 4 && path[0] == "topics" && path[2] == "subscriptions")
            {
                lock (state)
                {
                    Dictionary<string, KeyValuePair<string, string>> subscriptions;
                    if (!topics.TryGetValue(path[1], out subscriptions))
                    {
                        topics[path[1]] = subscriptions = new Dictionary<string, KeyValuePair<string, string>>();
                    }
                    if (method == "DELETE")
                    {
                        subscriptions.Remove(path[3]);
                    }
                    else if (subscriptions.ContainsKey(path[3]))
                    {
                        Program.Reply(context, 409, "SubscriptionAlreadyExist", "subscription " + path[3] + " exists");
                        return;
                    }
                    else
                    {
                        string endpoint = query("Endpoint") ?? "";
                        subscriptions[path[3]] = new KeyValuePair<string, string>(endpoint.Substring(endpoint.LastIndexOf('/') + 1), query("FilterTag") ?? "");
                    }
                }
                Program.Reply(context, method == "DELETE" ? 204 : 201, null, "");
            }
            else if (path.Length == 3 && path[0] == "topics" && path[2] == "messages" && method == "POST")
            {
                string body = Program.Body(context), tag = query("MessageTag") ?? "";
                List<MessageQueue> targets;
                lock (state)
                {
                    Dictionary<string, KeyValuePair<string, string>> subscriptions;
                    topics.TryGetValue(path[1], out subscriptions);
                    targets = (subscriptions ?? new Dictionary<string, KeyValuePair<string, string>>()).Values
                        .Where(s => (s.Value == "" || s.Value == tag) && queues.ContainsKey(s.Key))
                        .Select(s => queues[s.Key]).ToList();
                }
                targets.ForEach(q => Send(q, body));
                Program.Reply(context, 201, null, "", "x-mns-delivered", targets.Count.ToString());
            }
            else
            {
                Program.Reply(context, 400, "InvalidRequest", method + " " + string.Join("/", path));
            }
        }

        private static string Send(MessageQueue queue, string body)
        {
            lock (state)
            {
                QueuedMessage message = new QueuedMessage { Body = body, VisibleAt = DateTime.UtcNow.AddSeconds(queue.DelaySeconds) };
                queue.Messages.Add(message);
                Monitor.PulseAll(state);
                return message.Id;
            }
        }

        private static void Receive(HttpListenerContext context, MessageQueue queue, int waitSeconds)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(waitSeconds);
            lock (state)
            {
                while (true)
                {
                    DateTime now = DateTime.UtcNow;
                    QueuedMessage message = queue.Messages.FirstOrDefault(m => m.VisibleAt <= now);
                    if (message != null)
                    {
                        message.DequeueCount++;
                        message.ReceiptHandle = Guid.NewGuid().ToString("N");
                        message.VisibleAt = now.AddSeconds(queue.VisibilityTimeout);
                        Program.Reply(context, 200, null, message.Body, "x-mns-message-id", message.Id,
                            "x-mns-receipt-handle", message.ReceiptHandle, "x-mns-dequeue-count", message.DequeueCount.ToString());
                        return;
                    }
                    if (now >= until)
                    {
                        break;
                    }
                    // Wakes on a new message, and at least every half second for delayed or
                    // hidden messages coming due.
                    Monitor.Wait(state, TimeSpan.FromMilliseconds(Math.Min(500, (until - now).TotalMilliseconds)));
                }
            }
            Program.Reply(context, 404, "MessageNotExist", "no message");
        }

        /// <summary>
        /// Deletes the message (visibility null) or hides it for the seconds given.
        /// </summary>
        private static void Settle(HttpListenerContext context, MessageQueue queue, string receiptHandle, int? visibility)
        {
            lock (state)
            {
                QueuedMessage message = queue.Messages.FirstOrDefault(m => m.ReceiptHandle != null && m.ReceiptHandle == receiptHandle);
                if (message == null)
                {
                    Program.Reply(context, 404, "ReceiptHandleError", "receipt handle " + receiptHandle + " is not valid");
                    return;
                }
                if (visibility == null)
                {
                    queue.Messages.Remove(message);
                    Program.Reply(context, 204, null, "");
                    return;
                }
                message.ReceiptHandle = Guid.NewGuid().ToString("N");
                message.VisibleAt = DateTime.UtcNow.AddSeconds(visibility.Value);
                Program.Reply(context, 200, null, "", "x-mns-receipt-handle", message.ReceiptHandle,
                    "x-mns-next-visible-time", message.VisibleAt.ToLocalTime().ToString("o"));
            }
        }

        private static int Number(string text, int otherwise)
        {
            int value;
            return int.TryParse(text, out value) ? value : otherwise;
        }
    }
}
