/*
 * Keeps page state in public static fields, so one copy is shared by every request in the
 * application; IsView only reads and writes _isView, which starts true.
 */
using System;
using System.Web.UI.WebControls;

public class PageState
{
    public static bool _isCheck = false;//父级视图单选框是否要选中
    
    public PageState()
    {
    }

    /// <summary>
    /// 表示窗口是否是浏览态
    /// </summary>
    public static bool IsView
    {
        get { return _isView; }
        set { _isView = value; }
    }
    public static bool _isView = true;
    public static bool _withData = false;
    public static String _customName = null;
    public static String _bizPerson = null;
}
