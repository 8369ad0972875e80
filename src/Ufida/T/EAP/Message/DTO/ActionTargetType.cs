namespace Ufida.T.EAP.Message.DTO
{
    /// <summary>
    /// What a message's action code names.
    /// </summary>
    public enum ActionTargetType
    {
        AppActionID,
    }
}
