/*
 * Print solutions: create, update and delete take a whole PrintSolutionDTO, listing filters by a
 * PrintSolutionTypeDTO, and single lookup takes an untyped id.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.DataAccess.Exceptions;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Data;

namespace Ufida.T.SM.Interface
{
    public interface IPrintSolution
    {
        void Create(PrintSolutionDTO printSolutionDTO);
        void Update(PrintSolutionDTO printSolutionDTO);
        void Delete(PrintSolutionDTO printSolutionDTO);
        IList<PrintSolutionDTO> FindList(PrintSolutionTypeDTO printSolutionTypeDTO);
        PrintSolutionDTO FindBySolutionTypeID(Object id);
    }
}
