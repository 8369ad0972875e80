using System.IO.Pipes;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Aop.Ipc
{
    /// <summary>
    /// The server end of a named pipe that carries binary-serialized objects.
    /// </summary>
    public class ServerPipeConnection
    {
        private readonly NamedPipeServerStream pipe;
        private readonly BinaryFormatter formatter = new BinaryFormatter();

        /// <summary>
        /// Opens the pipe and waits until a client connects.
        /// </summary>
        public ServerPipeConnection(string name, uint outBuffer, uint inBuffer, bool secure)
        {
            pipe = new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances,
                PipeTransmissionMode.Byte, PipeOptions.None, (int)inBuffer, (int)outBuffer);
            pipe.WaitForConnection();
        }

        public void Write(object obj)
        {
            formatter.Serialize(pipe, obj);
        }

        public void WaitForPipeDrain()
        {
            pipe.WaitForPipeDrain();
        }

        /// <summary>
        /// The next object the client wrote, or null once the client has gone.
        /// </summary>
        public object ReadObject()
        {
            try
            {
                return formatter.Deserialize(pipe);
            }
            catch (SerializationException)
            {
                return null;
            }
        }

        public void Close()
        {
            pipe.Dispose();
        }
    }
}
