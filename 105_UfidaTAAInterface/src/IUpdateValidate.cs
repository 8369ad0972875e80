/*
 * Validate turns a DTO, item, value, condition and table name into an array of UFTable, and Update
 * takes one UFTable along with an item, a value and a table name.
 */
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IUpdateValidate 接口定义
	/// </summary>
    public interface IUpdateValidate
    {
        UFTable[] Validate(Ufida.T.EAP.Domains.DTO dto, string item, string value, string whereOql, string tableName);

        void Update(string item, string value, UFTable ut, string tableName);
    }
}
