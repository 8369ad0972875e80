namespace Ufida.T.BAP.Base.TerminalProcess
{
    /// <summary>
    /// The state of a period-end closing (or its undoing) run (ITerminalProcessService.GetExcuteState).
    /// </summary>
    public enum TerminalProcessState
    {
    }
}
