/*
 * Declares a single parameterless call that runs user-defined upgrade steps.
 */
namespace Ufida.T.SM.Interface
{
    public interface IUserDefineUpgradeService
    {
        void ExecuteUserDefine();
    }
}
