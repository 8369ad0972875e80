 namespace TSplitter
{
    /// <summary>
    /// 切片栏框架隐藏方式
    /// </summary>
    public enum SplitterBarIFrameHiding
    {
        DoNotHide = 0,
        UseVisibility = 1,
        UseDisplay = 2
    }

    /// <summary>
    /// 切片栏排列方式
    /// </summary>
    public enum SplitterBarOrientations
    {
        Vertical = 0,
        Horizontal = 1
    }
}
