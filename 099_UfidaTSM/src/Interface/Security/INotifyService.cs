/*
 * Declares one call that sends a client command and returns an int.
 */
namespace Ufida.T.SM.Interface.Security
{
    public interface INotifyService
    {
        int SendClientCmd();
    }
}
