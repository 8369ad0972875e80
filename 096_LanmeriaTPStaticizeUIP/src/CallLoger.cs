/*
 * Collects log lines for one call in a StringBuilder kept in the remoting call context under
 * "StaticizeCallLog", and Save hands all accumulated text to LoggerAdapter.Info as one message.
 */
using System.Text;

namespace Lanmeria.TP.Staticize.UIP
{
    public class CallLoger
    {
        public static void Add(string message)
        {
            var data = System.Runtime.Remoting.Messaging.CallContext.GetData("StaticizeCallLog");
            // The first Add in a call context creates the buffer and starts it with an empty line,
            // so every saved log begins on a fresh line.
            if (data == null)
            {
                data = new StringBuilder();
                (data as StringBuilder).AppendLine();
                System.Runtime.Remoting.Messaging.CallContext.SetData("StaticizeCallLog", data);
            }
            (data as StringBuilder).AppendLine(message);
        }

        public static void Save()
        {
            var data = System.Runtime.Remoting.Messaging.CallContext.GetData("StaticizeCallLog");
            if (data != null)
            {
                LoggerAdapter.Info((data as StringBuilder).ToString());
            }
        }
    }
}
