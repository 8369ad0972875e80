/*
 * Manages print solution types: create, update and delete by DTO, deletion also by id string, full
 * or per-node listing, and copying a type under a new name.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    public interface IPrintSolutionType
    {
        void Create(PrintSolutionTypeDTO printSolutionTypeDTO);
        void Update(PrintSolutionTypeDTO printSolutionTypeDTO);
        void Delete(PrintSolutionTypeDTO printSolutionTypeDTO);
        void Detete(string dtoId);
        IList<PrintSolutionTypeDTO> FindList();
        IList<PrintSolutionTypeDTO> FindSubList(string nodeId);
        PrintSolutionTypeDTO GetPrintSolutionTypeById(string id);

        void CopySolutionType(String id, String newTypeName);
    }
}
