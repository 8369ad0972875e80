/*
 * Models decoded IL instructions as a small class hierarchy. Each subclass stores the operand form
 * its opcode carries, such as a signed byte branch delta, a switch delta table, a literal or a
 * metadata token, next to the size and OpCode kept by the shared base. Consumers walk instructions
 * with the visitor pattern: Accept on each subclass calls the one matching Visit method on
 * IInstructionVisitor, so a visitor gets the concrete type without casting. Token-based
 * instructions keep the raw token together with a TokenResolver passed in by whoever creates them,
 * and most of them expose that token as a property.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
namespace ILReader
{
 public abstract class OpCodeInstruction
 {
  /// <summary>
  /// Set once by the constructor and never changed; ShortBranchInstruction adds its delta and two
  /// bytes to this value to compute TargetOffset.
  /// </summary>
  protected int Size;
  protected OpCode Code;
  /// <summary>
  /// Each subclass implements this by calling the single IInstructionVisitor method named after
  /// itself, so the visitor's overload is chosen by the runtime type of the instruction (double
  /// dispatch).
  /// </summary>
  public abstract void Accept(IInstructionVisitor visitor);
  public OpCodeInstruction(int size, OpCode code)
  {
   Size = size;
   Code = code;
  }
  public OpCode OpCode
  {
   get
   {
    return Code;
   }
  }
 }
 public class ShortBranchInstruction : OpCodeInstruction
 {
  /// <summary>
  /// Signed, so the branch can point backwards as well as forwards, within -128 to 127 bytes.
  /// </summary>
  private sbyte delta;
  public ShortBranchInstruction(int size, OpCode code, sbyte delta) : base(size, code)
  {
   this.delta = delta;
  }
  public int TargetOffset
  {
   get
   {
    // The two added 1s match the one-byte opcode and the one-byte operand of a short branch. For
    // example, Size 10 with delta -3 gives 10 - 3 + 1 + 1 = 9, and delta 0 gives 12.
    return Size + delta + 1 + 1;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitShortBranchInstruction(this);
  }
 }
 public class SwitchInstruction : OpCodeInstruction
 {
  private int[] m_deltas;
  private int[] m_targetOffsets;
  public SwitchInstruction(int size, OpCode code, int[] deltas) : base(size, code)
  {
   m_deltas = deltas;
  }
  public int[] Deltas
  {
   get
   {
    // Returns a copy so callers cannot change the stored deltas through the returned array; each
    // call allocates a new array.
    return (int[])m_deltas.Clone();
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitSwitchInstruction(this);
  }
 }
 public class InlineI8Instruction : OpCodeInstruction
 {
  private long int64Value;
  public InlineI8Instruction(int size, OpCode code, long value) : base(size, code)
  {
   int64Value = value;
  }
  public long Int64
  {
   get
   {
    return int64Value;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineI8Instruction(this);
  }
 }
 public class ShortInlineIInstruction : OpCodeInstruction
 {
  /// <summary>
  /// Holds the unsigned one-byte immediate as passed in; no property on this class exposes it, so
  /// visitors see only the opcode.
  /// </summary>
  private byte byteValue;
  public ShortInlineIInstruction(int size, OpCode code, byte value) : base(size, code)
  {
   byteValue = value;
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitShortInlineIInstruction(this);
  }
 }
 public class InlineRInstruction : OpCodeInstruction
 {
  private double doubleValue;
  public InlineRInstruction(int size, OpCode code, double value) : base(size, code)
  {
   doubleValue = value;
  }
  public double Double
  {
   get
   {
    return doubleValue;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineRInstruction(this);
  }
 }
 public class InlineFieldInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private FieldInfo field;
  public InlineFieldInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
   // The token field and the Token property both receive the same constructor argument, so they
   // always hold the same value.
   Token = token;
  }
  public int Token
  {
   get;
   private set;
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineFieldInstruction(this);
  }
 }
 public class InlineMethodInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private MethodBase method;
  public InlineMethodInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
  }
  public int Token
  {
   get
   {
    // Read straight from the backing field set in the constructor, rather than from a separate
    // auto-property as the field and type instructions do.
    return token;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineMethodInstruction(this);
  }
 }
 public class InlineTypeInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private Type type;
  public InlineTypeInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
   Token = token;
  }
  public int Token
  {
   get;
   private set;
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineTypeInstruction(this);
  }
 }
 public class InlineSigInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private byte[] m_signature;
  public InlineSigInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
   Token = token;
  }
  public int Token
  {
   get;
   private set;
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineSigInstruction(this);
  }
 }
 public class InlineTokInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private MemberInfo member;
  public InlineTokInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineTokInstruction(this);
  }
 }
 public class InlineStringInstruction : OpCodeInstruction
 {
  private TokenResolver resolver;
  private int token;
  private string stringValue;
  public InlineStringInstruction(int size, OpCode code, int token, TokenResolver resolver) : base(size, code)
  {
   this.resolver = resolver;
   this.token = token;
  }
  public int Token
  {
   get
   {
    return token;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitInlineStringInstruction(this);
  }
 }
 public class ShortInlineVarInstruction : OpCodeInstruction
 {
  /// <summary>
  /// Index of a local or argument encoded in a single byte, so it can only range from 0 to 255.
  /// </summary>
  private byte ordinal;
  public ShortInlineVarInstruction(int size, OpCode code, byte ordinal) : base(size, code)
  {
   this.ordinal = ordinal;
  }
  public byte Ordinal
  {
   get
   {
    return ordinal;
   }
  }
  public override void Accept(IInstructionVisitor visitor)
  {
   visitor.VisitShortInlineVarInstruction(this);
  }
 }
}
