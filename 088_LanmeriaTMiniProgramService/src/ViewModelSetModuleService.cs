/*
 * Exposes the module lists for view-model settings. GetDisplayModules and GetModules each delegate
 * to a new ViewModelSetModuleBP and return its result unchanged.
 */
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Service
{
    public class ViewModelSetModuleService : IViewModelSetModuleService
    {
        public IList<ViewModelSetModule> GetDisplayModules()
        {
            return new ViewModelSetModuleBP().GetDisplayModules();
        }

        public IList<ViewModelSetModule> GetModules()
        {
            return new ViewModelSetModuleBP().GetModules();
        }
    }
}
