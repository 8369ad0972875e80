namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// cell脚本创建类: the client script statements for the report control the pages name by a
    /// script variable (objCell, cellTOBillOne).
    /// </summary>
    public class CellScriptCreator
    {
        private readonly string cellName;

        public CellScriptCreator(string cellName)
        {
            this.cellName = cellName;
        }

        /// <summary>
        /// 客户端登录语句 (the control's own Login; no registration key is handed to it).
        /// </summary>
        public string Login()
        {
            return cellName + ".Login();\r\n";
        }

        /// <summary>
        /// 设置表页行数
        /// </summary>
        public string SetRows(int rows, int sheet)
        {
            return cellName + ".SetRows(" + rows + "," + sheet + ");\r\n";
        }

        /// <summary>
        /// 设置表页列数
        /// </summary>
        public string SetCols(int cols, int sheet)
        {
            return cellName + ".SetCols(" + cols + "," + sheet + ");\r\n";
        }

        /// <summary>
        /// 设置单元格文本 (of the current sheet)
        /// </summary>
        public string S(int col, int row, string text)
        {
            return cellName + ".S(" + col + "," + row + ",0,\"" + System.Web.HttpUtility.JavaScriptStringEncode(text) + "\");";
        }
    }
}
