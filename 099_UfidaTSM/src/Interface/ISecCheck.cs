/*
 * Declares a single collector that turns a list of check parameters into sub-data.
 */
using System.Collections.Generic;
using Ufida.T.SM.DTO.SecCheck;

namespace Ufida.T.SM.Interface
{
    public interface ISecCheck
    {
        SecCheckSubData Collector(List<SecCheckParameter> p);
    }
}
