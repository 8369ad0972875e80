/*
 * Declares class Rule, whose only member is a parameterless constructor with an empty body.
 */
using System.Data;

public class Rule
{
    public Rule()
    {

    }
}
