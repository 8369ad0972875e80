/// <summary>
/// Declares _3PraOptionPage as an empty class with no members or state.
/// </summary>
public class _3PraOptionPage
{
}
