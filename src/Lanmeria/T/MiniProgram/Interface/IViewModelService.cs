using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// The display solutions of the mini program: which items a template shows, and in what order.
    /// </summary>
    public interface IViewModelService
    {
        ViewModelDisplaySolution GetSolution(string solutionCode);

        void Update(string id, string display);

        void Update(List<ViewModelDisplayItem> list);

        void UpdateSolution(ViewModelDisplaySolution solution);

        /// <summary>
        /// Copies the display items of the source database that the target lacks (after an
        /// account's year-end carry forward).
        /// </summary>
        void CarryForward(string srcDBInfo, string targetDBInfo);
    }
}
