/// <summary>
/// Empty class whose only member is a constructor that does nothing.
/// </summary>
public class QuickSetting
{
    public QuickSetting()
    {

    }
}
