/*
 * Binds a method found by reflection to an Alibaba Cloud MNS topic. Subscribe makes sure a queue
 * named "qn" plus the identity key exists, subscribes it to the topic named by the route key, and
 * starts a background thread that long-polls the queue. The thread passes each message to a small
 * worker pool, which calls the method with the message body. A message is deleted after it is
 * handled; on failure it becomes visible again after 60 seconds, until its fifth dequeue, when it
 * is deleted. Unsubscribe removes only the topic subscription.
 */
using System;
using System.Threading;
using Aliyun.MNS;
using Aliyun.MNS.Model;
using Serilog;
using Amib.Threading;
using System.Reflection;
using System.Linq.Expressions;
using System.Configuration;
using Aliyun.MNS.Runtime;
//https://github.com/aliyun/aliyun-openmns-samples/blob/master/sample_dotnet/mns/src/GettingStartedMNS/Program.cs
namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.mns
{
    public class MnsSubscribeService
    {
        /// <summary>
        /// One MNS client, shared by Subscribe, every polling thread and all worker items.
        /// </summary>
        IMNS _client;

        ILogger _log;
        /// <summary>
        /// Reads the access key id, secret and endpoint from AppSettings; missing settings are
        /// passed to MNSClient as null.
        /// </summary>
        public MnsSubscribeService()
        {
            var acckeyId = ConfigurationManager.AppSettings["accessKeyId"];
            var secretAccess = ConfigurationManager.AppSettings["secretAccessKey"];
            var endPonit = ConfigurationManager.AppSettings["endPoint"];

            _client = new MNSClient(acckeyId, secretAccess, endPonit);
            _log = Serilog.Log.Logger;
        }

        public MnsSubscribeService(string accKeyId, string secretAccessKey, string endPoint)
        {
            _client = new MNSClient(accKeyId, secretAccessKey, endPoint);
            _log = Serilog.Log.Logger;
        }

        /// <summary>
        /// Returns false for blank arguments, an unresolved type or method, or any exception during
        /// setup; true means the polling thread has been started.
        /// </summary>
        public bool Subscribe(string className, string methodName, string identityKey, string routeKey = "default", string filterTag = "")
        {
            
            if (string.IsNullOrWhiteSpace(className) || string.IsNullOrWhiteSpace(methodName)
                || string.IsNullOrWhiteSpace(identityKey) || string.IsNullOrWhiteSpace(routeKey))
            {
                return false;
            }

            try
            {
                // Type.GetType needs an assembly-qualified name unless the type is in the calling
                // assembly or mscorlib.
                Type t = Type.GetType(className);
                if (t == null)
                {
                    return false;
                }

                // Only a public method that takes exactly one string parameter is found.
                var mi = t.GetMethod(methodName, new[] { typeof(string) });
                if (mi == null)
                {
                    return false;
                }

                var actionType = Expression.GetActionType(new[] { typeof(string) });

                object target = null;
                // For an instance method, one object is built with the parameterless constructor
                // and serves every message of this subscription.
                if (!mi.IsStatic)
                {
                    target = Activator.CreateInstance(t);
                }

                // Binding to Action<string> throws for a method that returns a value, and that
                // exception also makes Subscribe return false.
                var action = Delegate.CreateDelegate(actionType, target, mi) as Action<string>;

                var topic = GetTopic(routeKey);
                // The queue name and subscription name both come from the identity key, e.g. "abc"
                // gives queue and subscription "qnabc".
                var queue = string.Format("qn{0}", identityKey);
                CreateQueue(queue);
                // Existing queues and subscriptions are reused, so calling again with the same
                // keys succeeds, but each call starts another polling thread on the same queue.
                CreateSubscribe(topic, queue, queue, filterTag);
                BeginHandleMessage(queue, action);
               
                return true;
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message, ex);
            }
            return false;
        }

        private Topic GetTopic(string topicName)
        {
            try
            {
                return _client.GetNativeTopic(topicName);
            }
            catch (MNSException)
            {
                throw;
            }
        }
        private void CreateQueue(string queueName)
        {
            // These attributes take effect only when the queue is created: new messages wait 10 s
            // before they are visible, a received message stays hidden for 3600 s, bodies may be
            // up to 40960 bytes, retention is 259200 s (3 days) and long polls wait 30 s.
            CreateQueueRequest request = new CreateQueueRequest()
            {
                QueueName = queueName,
                Attributes =
                {
                    DelaySeconds = 10,
                    VisibilityTimeout = 3600,
                    MaximumMessageSize = 40960,
                    MessageRetentionPeriod = 259200,
                    PollingWaitSeconds = 30
                }
            };
            try
            {
                _client.CreateQueue(request);
            }
            catch (MNSException e)
            {
                // A queue that already exists is accepted; any other MNS error is thrown.
                if (!"QueueAlreadyExist".Equals(e.ErrorCode))
                {
                    throw;
                }
            }
        }
        private void CreateSubscribe(Topic topic, string subName, string queueName, string filterTag)
        {
            var subRequest = new SubscribeRequest();
            subRequest.SubscriptionName = queueName;
            // The topic pushes into the queue endpoint and retries deliveries with exponential
            // decay.
            subRequest.EndPoint = topic.GenerateQueueEndpoint(queueName);
            subRequest.Strategy = Aliyun.MNS.Model.SubscriptionAttributes.NotifyStrategy.EXPONENTIAL_DECAY_RETRY;
            subRequest.ContentFormat = Aliyun.MNS.Model.SubscriptionAttributes.NotifyContentFormat.SIMPLIFIED;
            // With a filter tag set, only messages published with that tag are routed to this
            // queue.
            if (!string.IsNullOrWhiteSpace(filterTag))
            {
                subRequest.FilterTag = filterTag;
            }
            try
            {
                topic.Subscribe(subRequest);
            }
            catch (MNSException e)
            {
                // An existing subscription is reused; any other MNS error is thrown.
                if (!"SubscriptionAlreadyExist".Equals(e.ErrorCode))
                {
                    throw;
                }
            }
        }
        private void BeginHandleMessage(string queueName, Action<string> func)
        {
            // The queue name and callback travel as an object array through the thread's start
            // parameter.
            var t = new Thread(new ParameterizedThreadStart(stat =>
            {
                try
                {
                    var parameters = stat as object[];
                    var myQueueName = parameters[0].ToString();
                    var callback = parameters[1] as Action<string>;
                    // At most five worker threads call the callback at once; the receive loop does
                    // not wait for them, so further messages wait in the pool's queue.
                    SmartThreadPool pool = new SmartThreadPool(new STPStartInfo() { IdleTimeout = 60, MaxWorkerThreads = 5, MinWorkerThreads = 0 });
                    Queue myQueue = this._client.GetNativeQueue(myQueueName);
                    // The loop never ends by itself; an exception outside the inner try, such as
                    // from pool or queue creation, ends the thread and stops polling for this
                    // queue.
                    while (true)
                    {
                        ReceiveMessageResponse res = null;
                        try
                        {
                            // Waits up to 30 seconds for a message.
                            res = myQueue.ReceiveMessage(30);
                        }
                        catch (MNSException error)
                        {
                            // MessageNotExist, matched case-insensitively, is the normal
                            // empty-poll result and is not logged; any other receive error is
                            // logged and the loop polls again at once.
                            if (!"MessageNotExist".Equals(error.ErrorCode, StringComparison.InvariantCultureIgnoreCase))
                            {
                                _log.Error(string.Format("receive message failed,errorcode:{0},message:{1}", error.ErrorCode, error.Message));
                            }
                            continue;
                        }
                        catch (Exception e)
                        {
                            Log.Logger.Error(string.Format("receive message failed,message:{0}", e.Message));
                            continue;
                        }
                        finally
                        {
                            // Runs on every pass, including the ones that end in continue.
                            _log.Warning($"线程:{Thread.CurrentThread.ManagedThreadId},queueName:{myQueueName}正常");
                        }
                        // The message, queue and callback are passed as pool state, and each work
                        // item calls HandleMessage on the worker thread.
                        pool.QueueWorkItem(state =>
                        {
                            var args = state as object[];
                            var message = args[0] as Message;
                            var q = args[1] as Queue;
                            var cb = args[2] as Action<string>;
                            HandleMessage(message, q, cb);
                            return null;
                        }, new object[] { res.Message, myQueue, callback });
                    }
                }
                catch (Exception ex)
                {
                    Log.Logger.Error(string.Format("thread failed,message:{0}", ex.Message), ex);
                }
            }));
            t.IsBackground = true;
            t.Start(new object[] { queueName, func });
        }
        private void HandleMessage(Message messageStruct, Queue queue, Action<string> func)
        {
            var body = messageStruct.Body;
            var receiptHandle = messageStruct.ReceiptHandle;
            var messageId = messageStruct.Id;
            // The message is deleted only after the callback returns; an exception from the
            // callback or from the delete leads to the retry logic below.
            try
            {
                func.Invoke(body);
                queue.DeleteMessage(receiptHandle);
            }
            catch (Exception ex)
            {
                var errorMessage = ex.Message;
                if (ex is MNSException)
                {
                    errorMessage = (ex as MNSException).ErrorCode + ":" + errorMessage;
                }
                _log.Warning(string.Format("handle exception,error:{2},messageId:{0},receiptHandle:{1},message:{3}", messageId, receiptHandle, errorMessage, body), ex);
                // Counts are inclusive: a failure on the fifth delivery deletes the message for
                // good, and earlier failures schedule a retry.
                if (messageStruct.DequeueCount >= 5)
                {
                    queue.DeleteMessage(receiptHandle);
                    _log.Warning($"messageId:{messageId},执行了{messageStruct.DequeueCount}次后，依旧抛异常，不再处理");
                }
                else
                {
                    // 需要再次被消费，在这里逻辑是60s后
                    ChangeMessageVisibilityRequest reqChangeVisibility = new ChangeMessageVisibilityRequest();
                    reqChangeVisibility.ReceiptHandle = receiptHandle;
                    // Makes the message visible again in 60 seconds instead of waiting out the
                    // queue's 3600-second visibility timeout.
                    reqChangeVisibility.VisibilityTimeout = 60;
                    ChangeMessageVisibilityResponse resChangeVisibility = queue.ChangeMessageVisibility(reqChangeVisibility);
                    _log.Warning($"messageId:{messageId},需要再次被消费NextVisibilityTime:{resChangeVisibility.NextVisibleTime}");
                }
            }
        }

        /// <summary>
        /// Removes the subscription "qn" plus the identity key from the route-key topic; the queue
        /// and any polling thread started by Subscribe stay in place.
        /// </summary>
        public bool Unsubscribe(string identityKey, string routeKey = "routekey_default", bool cancalAll = false)
        {

            try
            {
                var topic = _client.GetNativeTopic(routeKey);
                if (topic == null)
                {
                    return true;
                }
                var queueName = string.Format("qn{0}", identityKey);
                // Errors from the unsubscribe call, including a missing topic or subscription, are
                // logged and give false.
                topic.Unsubscribe(queueName);
                _log.Warning(string.Format("unsubscribe success,identityKey:{0},routeKey:{1}", identityKey, routeKey));
                return true;
            }
            catch (Exception ex)
            {
                _log.Error(string.Format("unsubscribe failed,message:{0},identityKey:{1},routeKey:{2}", ex.Message, identityKey, routeKey));
                return false;
            }
        }

    }
}
