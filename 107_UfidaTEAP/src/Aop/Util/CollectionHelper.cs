using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
namespace Ufida.T.EAP.Aop.Util 
{
    /// <summary>
    /// Static helpers for stack traces and unsigned shifts, plus a nested thread wrapper and an
    /// ArrayList-based set type.
    /// </summary>
    public class SupportClass
    {
		/// <summary>
		/// Writes the exception stack trace to the received stream
		/// </summary>
		/// <param name="throwable">Exception to obtain information from</param>
		/// <param name="stream">Output sream used to write to</param>
        public static void  WriteStackTrace(System.Exception throwable, System.IO.TextWriter stream)
		{
			// Only the stack trace is written, not the message or the exception type. A null
			// exception or a null writer throws.
			stream.Write(throwable.StackTrace);
			// Flushes so the trace reaches the output at once, even if the writer is buffered.
			stream.Flush();
		}
		
		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static int URShift(int number, int bits)
		{
			// For non-negative numbers an arithmetic shift already equals the unsigned shift. For
			// negative numbers, adding 2 << ~bits (that is, 2^(32-bits)) clears the copied sign
			// bits. Example: URShift(-1, 28) = -1 + 16 = 15. With bits = 0 the added term is 0, so
			// the number is returned unchanged.
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2 << ~bits);
		}
		
		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static int URShift(int number, long bits)
		{
			// The count is narrowed to int. The shift operators then use only its low five bits.
			return URShift(number, (int)bits);
		}
		
		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static long URShift(long number, int bits)
		{
			// Same rule as the int version, with 2L << ~bits = 2^(64-bits). Example: URShift(-1L,
			// 60) = -1 + 16 = 15.
			if (number >= 0)
				return number >> bits;
			else
				return (number >> bits) + (2L << ~bits);
		}
		
		/// <summary>
		/// Performs an unsigned bitwise right shift with the specified number
		/// </summary>
		/// <param name="number">Number to operate on</param>
		/// <param name="bits">Ammount of bits to shift</param>
		/// <returns>The resulting number from the shift operation</returns>
		public static long URShift(long number, long bits)
		{
			// The count is narrowed to int. The long shift then uses only its low six bits.
			return URShift(number, (int)bits);
		}
		
		/// <summary>
		/// Support class used to handle threads
		/// </summary>
		public class ThreadClass : IThreadRunnable
		{
			/// <summary>
			/// The instance of System.Threading.Thread
			/// </summary>
			private System.Threading.Thread threadField;

			/// <summary>
            /// Return the threadField of the ThreadClass
			/// </summary>
			/// <returns>The instance of System.Threading.Thread</returns>
            public System.Threading.Thread getThreadField()
			{
                return threadField;
			}

			/// <summary>
			/// Initializes a new instance of the ThreadClass class
			/// </summary>
			public ThreadClass()
			{
				// The thread runs the virtual Run, so subclasses put their work in an override of
				// Run.
				threadField = new System.Threading.Thread(new System.Threading.ThreadStart(this.Run));
			}

			/// <summary>
			/// Initializes a new instance of the Thread class.
			/// </summary>
			/// <param name="Name">The name of the thread</param>
			public ThreadClass(System.String Name)
			{
				threadField = new System.Threading.Thread(new System.Threading.ThreadStart(this.Run));
				// The name is applied through the Name setter, which only assigns while the thread
				// has no name.
				this.Name = Name;
			}
			
			/// <summary>
			/// Initializes a new instance of the Thread class.
			/// </summary>
			/// <param name="Start">A ThreadStart delegate that references the methods to be invoked when this thread begins executing</param>
			public ThreadClass(System.Threading.ThreadStart Start):this()
			{
				// This replaces the thread created by this(). When a delegate is given, that
				// delegate runs and an override of Run is not called.
				threadField = new System.Threading.Thread(Start);
			}
			
			/// <summary>
			/// Initializes a new instance of the Thread class.
			/// </summary>
			/// <param name="Start">A ThreadStart delegate that references the methods to be invoked when this thread begins executing</param>
			/// <param name="Name">The name of the thread</param>
			public ThreadClass(System.Threading.ThreadStart Start, System.String Name):this(Start)
			{
				
				this.Name = Name;
			}
			
			/// <summary>
			/// This method has no functionality unless the method is overridden
			/// </summary>
			public virtual void  Run()
			{
			}
			
			/// <summary>
			/// Causes the operating system to change the state of the current thread instance to ThreadState.Running
			/// </summary>
			public virtual void  Start()
			{
				threadField.Start();
			}
			
			/// <summary>
			/// Interrupts a thread that is in the WaitSleepJoin thread state
			/// </summary>
			public virtual void  Interrupt()
			{
				threadField.Interrupt();
			}
			
			/// <summary>
			/// Gets the current thread instance
			/// </summary>
			public System.Threading.Thread Instance
			{
				get
				{
					return this.threadField;
				}
				set
				{
					this.threadField = value;
				}
			}

			/// <summary>
			/// Gets or sets the name of the thread
			/// </summary>
			public System.String Name
			{
				get
				{
					return this.threadField.Name;
				}
				set
				{
					// Thread.Name can be assigned only once. Later assignments through this
					// property are ignored rather than throwing.
					if (this.threadField.Name == null)
						this.threadField.Name = value;
				}
			}
			
			/// <summary>
			/// Gets or sets a value indicating the scheduling priority of a thread
			/// </summary>
			public System.Threading.ThreadPriority Priority
			{
				get
				{
					return this.threadField.Priority;
				}
				set
				{
					this.threadField.Priority = value;
				}
			}
			
			/// <summary>
			/// Gets a value indicating the execution status of the current thread
			/// </summary>
			public bool IsAlive
			{
				get
				{
					return this.threadField.IsAlive;
				}
			}
			
			/// <summary>
			/// Gets or sets a value indicating whether or not a thread is a background thread.
			/// </summary>
			public bool IsBackground
			{
				get
				{
					return this.threadField.IsBackground;
				}
				set
				{
					this.threadField.IsBackground = value;
				}
			}
			
			/// <summary>
			/// Blocks the calling thread until a thread terminates
			/// </summary>
			public void  Join()
			{
				this.threadField.Join();
			}
			
			/// <summary>
			/// Blocks the calling thread until a thread terminates or the specified time elapses
			/// </summary>
			/// <param name="MiliSeconds">Time of wait in milliseconds</param>
			public void  Join(long MiliSeconds)
			{
				lock(this)
				{
					// TimeSpan ticks are 100 ns, so 1 ms is 10,000 ticks. Example: 5 ms gives
					// 50,000 ticks. The instance lock is held for the whole wait, so Abort(object)
					// on this wrapper blocks until the join returns.
					this.threadField.Join(new System.TimeSpan(MiliSeconds * 10000));
				}
			}
			
			/// <summary>
			/// Blocks the calling thread until a thread terminates or the specified time elapses
			/// </summary>
			/// <param name="MiliSeconds">Time of wait in milliseconds</param>
			/// <param name="NanoSeconds">Time of wait in nanoseconds</param>
			public void  Join(long MiliSeconds, int NanoSeconds)
			{
				lock(this)
				{
					// Nanoseconds are converted to ticks with integer division. Example: 1 ms plus
					// 250 ns gives 10,000 + 2 ticks, and the remaining 50 ns are dropped.
					this.threadField.Join(new System.TimeSpan(MiliSeconds * 10000 + NanoSeconds / 100));
				}
			}
			
			/// <summary>
			/// Resumes a thread that has been suspended
			/// </summary>
			public void  Resume()
			{
				this.threadField.Resume();
			}
			
			/// <summary>
			/// Raises a ThreadAbortException in the thread on which it is invoked, 
			/// to begin the process of terminating the thread. Calling this method 
			/// usually terminates the thread
			/// </summary>
			public void  Abort()
			{
				this.threadField.Abort();
			}
			
			/// <summary>
			/// Raises a ThreadAbortException in the thread on which it is invoked, 
			/// to begin the process of terminating the thread while also providing
			/// exception information about the thread termination. 
			/// Calling this method usually terminates the thread.
			/// </summary>
			/// <param name="stateInfo">An object that contains application-specific information, such as state, which can be used by the thread being aborted</param>
			public void  Abort(System.Object stateInfo)
			{
				lock(this)
				{
					this.threadField.Abort(stateInfo);
				}
			}
			
			/// <summary>
			/// Suspends the thread, if the thread is already suspended it has no effect
			/// </summary>
			public void  Suspend()
			{
				this.threadField.Suspend();
			}
			
			/// <summary>
			/// Obtain a String that represents the current object
			/// </summary>
			/// <returns>A String that represents the current object</returns>
			public override System.String ToString()
			{
				// Example output: "Thread[worker,Normal,]". The third field is always empty.
				return "Thread[" + Name + "," + Priority.ToString() + "," + "" + "]";
			}
			
			/// <summary>
			/// Gets the currently running thread
			/// </summary>
			/// <returns>The currently running thread</returns>
			public static ThreadClass Current()
			{
				// The wrapper's own thread, created by the constructor, is discarded unstarted.
				// The result then controls the calling thread.
				ThreadClass current = new ThreadClass();
				current.Instance = System.Threading.Thread.CurrentThread;
				return current;
			}
		}

		/// <summary>
		/// This interface is used to treat all collections as a unique Set type
		/// </summary>
		public interface SetSupport : System.Collections.ICollection, System.Collections.IList
		{
			bool Add(System.Object obj);

			bool AddAll(System.Collections.ICollection c);
		}
        /// <summary>
        /// Set semantics on top of ArrayList. Insertion order is kept, and duplicates are judged by
        /// Equals.
        /// </summary>
        [Serializable()]
		public class HashSetSupport : System.Collections.ArrayList, SetSupport
		{
			
			public HashSetSupport():base()
			{}
			
			
			/// <summary> Construct a set initialized from the given collection.</summary>
			public HashSetSupport(System.Collections.ICollection c):base()
			{
				AddAll(c);
			}
			
			public HashSetSupport(System.Int32 capacity):base()
			{
				TrimToSize();
			}
			
			/// <summary>
			/// Adds an element to the Set</summary>
			/// <param name="obj">The element to be added.
			/// </param>
			public virtual new bool Add(System.Object obj)
			{
				// Contains scans the list, so each Add is linear in the set size. This Add hides
				// ArrayList.Add. A call through an ArrayList or IList reference reaches the base
				// Add and skips the duplicate check.
				if (Contains(obj))
					return false;
				else
				{
					((System.Collections.ArrayList) this).Add(obj);
					return true;
				}
			}
			
			/// <summary>
			/// Adds all elements of the given collection to the Set</summary>
			/// <param name="c">The collection to add.
			/// </param>
			public bool AddAll(System.Collections.ICollection c)
			{
				// Returns true if at least one element was new. A null collection throws.
				bool added = false;

			    foreach (var e in c)
			        if (Add(e))
			            added = true;

			    return added;
			}
			
			/// <summary>
			/// Returns a shallow copy of this Set</summary>
			public override System.Object Clone()
			{
				// The copy holds the same element references as this set.
				return new HashSetSupport(this);
			}
		}
	}
	
    /// <summary>
    /// This class provides a means of tracing short ocurrences of execution
    /// </summary>
    public class TimeWatch
    {
        /// <summary>
        /// State is static, so all callers share one running measurement. Values are DateTime ticks
        /// of 100 ns each, not nanoseconds: 1 ms reports 10,000.
        /// </summary>
        private static long smallTimeStart = 0;
        /// <summary>
        /// starts the time measuring in nano second
        /// </summary>
        public static void StartNs()
        {
            smallTimeStart = System.DateTime.Now.Ticks;
        }

        /// <summary>
        /// gets the time spent since the start was called
        /// </summary>
        public static long GetUseNs()
        {
            return (System.DateTime.Now.Ticks - smallTimeStart);
        }

        /// <summary>
        /// prints the time spent since the start was called to the standard output
        /// </summary>
        /// <param name="dowhat">a string used to describe the purpose of the watch</param>
        public static void GetUseAndPringNs(string dowhat)
        {
            System.Console.Out.WriteLine(dowhat + ":" + GetUseNs());
            // Restarts the clock so that repeated calls report successive intervals.
            smallTimeStart = System.DateTime.Now.Ticks;
        }

        /// <summary>
        /// A second, independent start time, so Start and GetUse can run alongside StartNs and
        /// GetUseNs.
        /// </summary>
        private static long timeStart = 0;
        /// <summary>
        /// starts the time measuring
        /// </summary>
       
        public static void Start()
        {
            timeStart = System.DateTime.Now.Ticks;
        }
        /// <summary>
        /// gets the time spent since the start was called
        /// </summary>
        public static long GetUse()
        {
            return (System.DateTime.Now.Ticks - timeStart);
        }
        /// <summary>
        /// prints the time spent since the start was called to the standard output
        /// </summary>
        /// <param name="dowhat">a string used to describe the purpose of the watch</param>
        public static void GetUseAndPring(string dowhat)
        {
            System.Console.Out.WriteLine(dowhat + ":" + GetUse());
            timeStart = System.DateTime.Now.Ticks;
        }
    }
}
