// Stand-in for the Virbox protector's [Encrypt] attribute (no registry serves it): it marks the
// methods the protector encrypts in a shipped build and has no effect when the code runs.
using System;

namespace Virbox
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class EncryptAttribute : Attribute
    {
    }
}
