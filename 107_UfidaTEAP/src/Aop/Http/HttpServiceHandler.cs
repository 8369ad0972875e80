/*
 * Runs a service call and writes its result back over HTTP. invokeAndSend lets the base class turn
 * the cuid and body into a UEventInfo, then sendMessage writes one binary frame. The frame starts
 * with two ints, needPersister and stackTraceType. One of three bodies follows: the serialized
 * event alone, a zero count and then the event, or an attachment block and then the event.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;

using System.Text;
using System.Web;

using Ufida.T.EAP.Aop;

using Ufida.T.EAP.Aop.Encrypt;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Log;

using Ufida.T.EAP.Aop.Service;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Portal;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Service.Proxy;
using Ufida.T.EAP.Service.Handler;

namespace Ufida.T.EAP.Aop.Http
{
    /// <summary>
    /// Used to handle EEAPService(tcp:EAPServer:port).EEACallHandler(cuid).[invoke]
    /// </summary>
	public sealed class HttpServiceHandler : BaseServiceHandler
    {
        private HttpResponse response;

        public HttpServiceHandler(HttpResponse response)
        {
            this.response = response;
        }

        public void invokeAndSend(string cuid,byte[] bs)
        {
            UEventInfo info = base.receiveMessage(cuid, bs);
           sendMessage(info);
        }

        public override void sendMessage(UEventInfo info)
        {
            byte[] outPut;
            ArrayList aryL = null;
            if (info.adtFlag == adtTrueFalse.TRUE)
                aryL = info.adts;
            else //adtFlag == adtTrueFalse.None || adtFlag == adtTrueFalse.False
                aryL = new ArrayList();

            // The first four bytes of the serialized buffer are read as its total length, and that
            // int sets how many bytes are copied.
            byte[] eventd = ObjectUtiversal.serialize(info.euft);

            // Persisted results and stack traces sent as strings leave out the attachment section,
            // so 8 header bytes are followed by the event.
            if (info.needPersister == NeedPersister.TRUE || info.stackTraceType == StackTraceType.AsString)
            {
                outPut = new byte[8 + BitConverter.ToInt32(eventd, 0)];
                Array.Copy(BitConverter.GetBytes((int)info.needPersister), 0, outPut, 0, 4);
                Array.Copy(BitConverter.GetBytes((int)info.stackTraceType), 0, outPut, 4, 4);

                Array.Copy(eventd, 0, outPut, 8, BitConverter.ToInt32(eventd, 0));
                response.BinaryWrite(outPut);
            }
            else if (aryL.Count == 0)
            {
                outPut = new byte[12 + BitConverter.ToInt32(eventd, 0)];

                Array.Copy(BitConverter.GetBytes((int)info.needPersister), 0, outPut, 0, 4);
                Array.Copy(BitConverter.GetBytes((int)info.stackTraceType), 0, outPut, 4, 4);

                // A zero int at offset 8 marks an empty attachment list, and the event follows at
                // 12.
                Array.Copy(BitConverter.GetBytes(0), 0, outPut, 8, 4);
                Array.Copy(eventd, 0, outPut, 12, BitConverter.ToInt32(eventd, 0));

                response.BinaryWrite(outPut);
            }
            else
            {
                // OutPutAdt's block also begins with its own length, which places the event right
                // after it at 8 plus that length.
                byte[] adts = OutPutAdt(aryL);

                outPut = new byte[12 + BitConverter.ToInt32(eventd, 0) + BitConverter.ToInt32(adts, 0)];
                Array.Copy(BitConverter.GetBytes((int)info.needPersister), 0, outPut, 0, 4);
                Array.Copy(BitConverter.GetBytes((int)info.stackTraceType), 0, outPut, 4, 4);

                Array.Copy(adts, 0, outPut, 8, BitConverter.ToInt32(adts, 0));
                Array.Copy(eventd, 0, outPut, 8 + BitConverter.ToInt32(adts, 0), BitConverter.ToInt32(eventd, 0));

                response.BinaryWrite(outPut);
		}
	}
	}
}
