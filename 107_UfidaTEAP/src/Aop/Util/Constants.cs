/*
 * Gathers process-wide settings and the byte codes used in messages. The public static fields are
 * plain mutable values shared by every caller in the process, with no locking around them, while
 * the private statics hold the web root, URI, virtual path and port. The const bytes name
 * connection modes, flag values, compression levels and value-type tags. Being C# constants, they
 * are copied into each assembly that uses them at compile time, so changing one needs those
 * callers rebuilt.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using Ufida.T.EAP.Logging;
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Web;
    using Ufida.T.EAP.Scheduling;

    public sealed partial class Constants
    {
        private static string baseFilePath;
        public static bool CallInWebServer = true;
        /// <summary>
        /// Static field initializers run in declaration order, so moving these lines changes which
        /// statics are already set when this instance is built.
        /// </summary>
        private static readonly Constants instance = new Constants();
        private static readonly ILog Log = LogFactory.GetLog(typeof(Constants));
        public static bool LoadScheduleService;
        public static bool ServiceContainerInCurProcess = false;
        public static string ServiceConfigFile;
        public static ScheduleRunInApp ScheduleServiceFromSysDBAppType;
        public static bool designTime;
        public static string OpenApiNewServiceConfigFile;
        public static List<string> WebAppUriList;

        private static string webRootPath;
        private static Uri webUri;
        private static string virtualPath;
        /// <summary>
        /// Nullable, so an unset port can be told apart from a port of 0.
        /// </summary>
        private static int? webPort;


        /// <summary>
        /// Several codes share a value: SHORT_CONN and VALIDLE_SECOND are both 0x67, and TCP equals
        /// every *_YES flag at 1. A byte alone cannot say which field it came from, so the reader
        /// must know its position in the message.
        /// </summary>
        public const byte TEST = 0x4d;
        public const byte TEST_OK = 0x4f;
        public const byte MUTICAST = 0x37;
        public const byte UDP = 0x42;
        public const byte TCP = 1;
        public const byte PING = 3;
        public const byte NO_USE = 0;
        public const byte REGISTER = 0x63;
        /// <summary>
        /// REGISTER_IN is written in decimal: 100 is 0x64, the value between REGISTER at 0x63 and
        /// REGISTER_OUT at 0x65. The run goes on without gaps up to NOT_NEWCONN at 0x6B.
        /// </summary>
        public const byte REGISTER_IN = 100;
        public const byte REGISTER_OUT = 0x65;
        public const byte LONG_CONN = 0x66;
        public const byte SHORT_CONN = 0x67;
        public const byte WEBCALL = 0x68;
        public const byte NOT_WEBCALL = 0x69;
        public const byte NEWCONN = 0x6A;
        public const byte NOT_NEWCONN = 0x6B;
        public const byte VALIDLE_SECOND = 0x67;
        public const byte VALIDLE_THIRD = 0x4e;
        public const byte SYNC_YES = 1;
        public const byte SYNC_NO = 0;
        public const byte BROADCAST_YES = 1;
        public const byte BROADCAST_NO = 0;
        public const byte THROWEXCEPTION_YES = 1;
        public const byte THROWEXCEPTION_NO = 0;
        public const byte MCAST_YES = 1;
        public const byte MCAST_NO = 0;
        public const byte SUCCESS_YES = 1;
        public const byte SUCCESS_NO = 0;
        public const byte REQUEST_YES = 1;
        public const byte REQUEST_NO = 0;
        /// <summary>
        /// The encryption flag uses 1 for yes and 2 for no, so a 0 matches neither value.
        /// </summary>
        public const byte ENCRYPT_FLAG_NO = 2;
        public const byte ENCRYPT_FLAG_YES = 1;
        public const byte COMPRESS_FLAG_NO = 0;
        public const byte COMPRESS_FLAG_DefaultCompress = 1;
        public const byte COMPRESS_FLAG_BestCompress = 2;
        public const byte COMPRESS_FLAG_BestSpeed = 3;
        /// <summary>
        /// Type tags run from 0 to 0x13 without gaps, twenty codes. TYPE_UInt16 at 0x10 simply
        /// follows TYPE_String at 15.
        /// </summary>
        public const byte TYPE_OBJECT = 0;
        public const byte TYPE_EVENT = 1;
        public const byte TYPE_BYTES = 2;
        public const byte TYPE_BYTE = 3;
        public const byte TYPE_CHAR = 4;
        public const byte TYPE_DATETIME = 5;
        public const byte TYPE_DBNull = 6;
        public const byte TYPE_Decimal = 7;
        public const byte TYPE_DOUBLE = 8;
        public const byte TYPE_Empty = 9;
        public const byte TYPE_Int16 = 10;
        public const byte TYPE_Int32 = 11;
        public const byte TYPE_Int64 = 12;
        public const byte TYPE_SByte = 13;
        public const byte TYPE_Single = 14;
        public const byte TYPE_String = 15;
        public const byte TYPE_UInt16 = 0x10;
        public const byte TYPE_UInt32 = 0x11;
        public const byte TYPE_UInt64 = 0x12;
        public const byte TYPE_Bool = 0x13;
        /// <summary>
        /// 0x5d4 is 1492.
        /// </summary>
        public const int MTU = 0x5d4;
        /// <summary>
        /// Mutable static with no initializer, so it reads 0 until something assigns it.
        /// </summary>
        public static int receiveBufferSize;
        public const int Peedtime = 30;
    }
}
