/*
 * Exposes one parameterless run method that returns nothing.
 */
namespace Ufida.T.IR.Interface
{
    public interface ISchedulingAutoService
    {
        void run();
    }
}
