/*
 * Declares a single parameterless run method that returns nothing.
 */
namespace Ufida.T.GL.Interface.AI
{
    public interface ISchedulingAutoService
    {
        void run();
    }
}
