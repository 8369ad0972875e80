/*
 * Turns a cell file, given by path or bytes, into Cell2000Net.
 */
using Ufida.T.EAP.Print.DTO;

namespace Ufida.T.EAP.Print.Interface
{
    public interface IBillOneService
    {
        Cell2000Net CellFileToObject(string filePath);

        Cell2000Net CellFileBinaryToObject(byte[] fileBinary);
    }
}
