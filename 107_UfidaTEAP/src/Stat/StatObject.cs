/*
 * Declares an empty serializable class in the statistics namespace.
 */
namespace Ufida.T.EAP.Stat {
    using System;

    [Serializable]
    public class StatObject {
    }
}
