using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.Print.Controller.CodeBehind
{
    /// <summary>
    /// 打印设置的双向选择列表（~/CommonPage/LocalPrintservices/DoubleSelectList.ascx）：
    /// 左边是可选项，右边是已选项，按钮把项从一边移到另一边。
    /// </summary>
    public class printservices_DoubleSelectList : UserControl
    {
        protected Label LabelItem;

        protected Label LabelSelect;

        protected ListBox leftList;

        protected ListBox rightList;

        protected Panel maincontainer;

        protected void toRight_Click(object sender, EventArgs e)
        {
            MoveItems(leftList, rightList, false);
        }

        protected void toLeft_Click(object sender, EventArgs e)
        {
            MoveItems(rightList, leftList, false);
        }

        protected void toRightAll_Click(object sender, EventArgs e)
        {
            MoveItems(leftList, rightList, true);
        }

        protected void toLeftAll_Click(object sender, EventArgs e)
        {
            MoveItems(rightList, leftList, true);
        }

        /// <summary>
        /// 把源列表的选中项（all 为全部项）按原顺序移到目标列表末尾。
        /// </summary>
        private static void MoveItems(ListBox from, ListBox to, bool all)
        {
            List<ListItem> moving = new List<ListItem>();
            foreach (ListItem item in from.Items)
            {
                if (all || item.Selected)
                {
                    moving.Add(item);
                }
            }
            foreach (ListItem item in moving)
            {
                from.Items.Remove(item);
                item.Selected = false;
                to.Items.Add(item);
            }
        }
    }
}
