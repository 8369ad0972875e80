/// <summary>
/// Empty class whose only member is a constructor that does nothing.
/// </summary>
public class _1SelectFromSourceVoucher
{
    public _1SelectFromSourceVoucher()
    {

    }
}
