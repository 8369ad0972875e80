/*
 * Declares one operation that takes a DataCheckConditionDTO and returns a string.
 */
using System;
using Ufida.T.GL.DTO.AI;

namespace Ufida.T.GL.Interface.AI
{
    public interface IScanManagerService
    {
        String ScanAllData(DataCheckConditionDTO dataCheckConditionDTO);
    }
}
