/*
 * Exception type with a parameterless constructor and one taking a message, adding nothing else to
 * Exception.
 */
using System;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.TCBuyInfo
{
    public class InvalidMessageException : Exception
    {
        public InvalidMessageException()
        {
        }

        public InvalidMessageException(string message)
            : base(message)
        {
        }

    }
}
