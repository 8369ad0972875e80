/*
 * An empty public class with no members or behavior.
 */
namespace Ufida.T.MP.Interface.Report
{
    public class IManufactureOrderService
    {
    }
}
