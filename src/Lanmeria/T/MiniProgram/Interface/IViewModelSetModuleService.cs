using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// 界面款式设置的模块
    /// </summary>
    public interface IViewModelSetModuleService
    {
        IList<ViewModelSetModule> GetModules();

        /// <summary>
        /// The modules shown in the mini program, in their order.
        /// </summary>
        IList<ViewModelSetModule> GetDisplayModules();
    }
}
