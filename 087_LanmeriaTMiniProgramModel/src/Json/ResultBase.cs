using Ufida.T.SCM.Base;
using System;

namespace Lanmeria.T.MiniProgram.Model.Json
{
    /// <summary>
    /// The values are cast to int for ResultBase.Code, so their numbers are part of the wire
    /// format.
    /// </summary>
    public enum ResultCode
    {
        Sucess = 0,
        Error = 1,
        Exception = 2
    }

    /// <summary>
    /// The values are cast to int for Meaage.Type, so changing them changes what clients receive.
    /// </summary>
    public enum MsgType
    {
        Null = 0,
        Info = 1,
        Warn = 2,
        Error = 3
    }
    /// <summary>
    /// 服务端返回给客户端是json结果集
    /// </summary>
    public class ResultBase
    {
        /// <summary>
        /// 服务端返回客户端code标记
        /// 0为成功
        /// 1为失败
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 标记code为1时， Type是消息类型
        /// 1：info提示
        /// 2：warn类型
        /// 3：error类型
        /// </summary>
        public Meaage Msg { get; set; }
        /// <summary>
        /// data表示要返回结果集
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 数据总数
        /// </summary>
        public int Total { get; set; }

        /// <summary>
        /// A new result defaults to success with an empty message of type Null.
        /// </summary>
        public ResultBase()
        {
            this.Code = (int)ResultCode.Sucess;
            this.Msg = new Meaage { Text = "", Type = (int)MsgType.Null };
        }

        /// <summary>
        /// 设置结果类型和消息
        /// </summary>
        /// <param name="code">结果</param>
        /// <param name="type">消息类型</param>
        /// <param name="text">消息文本内容</param>
        public void SetCodeType(ResultCode code, MsgType type, string text)
        {
            this.Code = (int)code;
            // This always replaces the message object rather than editing the existing one.
            this.Msg = new Meaage { Text = text, Type = (int)type };
        }
    }
    /// <summary>
    /// 返回消息
    /// </summary>
    public class Meaage
    {
        /// <summary>
        /// 标记消息提示类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 消息提示文本
        /// </summary>
        public string Text { get; set; }
    }
}
