using Ufida.T.EAP.IDesktop.DTO;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The desktop solutions (layouts of desktop items) of the users.
    /// </summary>
    public interface IDesktopSolutionService
    {
        /// <summary>
        /// The signed-in user's solution of the portal; null when the user has none.
        /// </summary>
        IDesktopSolutionDTO GetUserSolution(string portalId);

        void SaveSolution(IDesktopSolutionDTO solution);
    }
}
