namespace ILReader
{
    /// <summary>
    /// Visits a decoded instruction by the kind of its operand (OpCodeInstruction.Accept).
    /// </summary>
    public interface IInstructionVisitor
    {
        void VisitShortBranchInstruction(ShortBranchInstruction instruction);

        void VisitSwitchInstruction(SwitchInstruction instruction);

        void VisitInlineI8Instruction(InlineI8Instruction instruction);

        void VisitShortInlineIInstruction(ShortInlineIInstruction instruction);

        void VisitInlineRInstruction(InlineRInstruction instruction);

        void VisitInlineFieldInstruction(InlineFieldInstruction instruction);

        void VisitInlineMethodInstruction(InlineMethodInstruction instruction);

        void VisitInlineTypeInstruction(InlineTypeInstruction instruction);

        void VisitInlineSigInstruction(InlineSigInstruction instruction);

        void VisitInlineTokInstruction(InlineTokInstruction instruction);

        void VisitInlineStringInstruction(InlineStringInstruction instruction);

        void VisitShortInlineVarInstruction(ShortInlineVarInstruction instruction);
    }
}
