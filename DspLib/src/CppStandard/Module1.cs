/*
 * Declares fixed-layout native value types that are driven through raw pointers, plus exception
 * types and an unload-callback registry in CppRuntime. NativeBuffer's two static methods write the
 * same three slots at byte offsets 0, 16 and 20 of its 28-byte layout. InitFromCopy resets those
 * slots and then hands both buffers to Module1.zy. Destroy may first pass the offset-0 value to
 * Module1.delete and then resets the slots. ModuleLoadExceptionHandlerException carries a nested
 * exception beside the inner one and round-trips it through serialization. ModuleUninitializer is
 * a process-wide stack of EventHandler callbacks, guarded by one lock, and it runs all of them
 * when the AppDomain unloads or the process exits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace CppStandard
{
    /// <summary>
    /// The layout is sequential and exactly 28 bytes, so the raw offsets 0, 16 and 20 used below
    /// always address fixed slots. Changing Size or the layout would shift every one of those reads
    /// and writes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [UnsafeValueType]
    internal struct NativeBuffer
    {
        /// <summary>
        /// The method overwrites self's three slots without reading them: offset 20 becomes 7,
        /// offset 16 becomes 0, and the first two bytes become zero. Self is therefore in a known
        /// state before Module1.zy receives it along with source, 0 and uint.MaxValue.
        /// </summary>
        [SpecialName]
        public unsafe static void InitFromCopy(NativeBuffer* self, NativeBuffer* source)
        {
            *(int*)((byte*)self + 20) = 7;
            *(int*)((byte*)self + 16) = 0;
            *(short*)self = 0;
            Module1.zy(self, source, 0u, uint.MaxValue);
        }

        /// <summary>
        /// Destroy leaves the buffer in the same state that InitFromCopy starts from. Offset 20
        /// ends at 7, which is below 8, so destroying the same buffer a second time makes no second
        /// Module1.delete call.
        /// </summary>
        [SpecialName]
        public unsafe static void Destroy(NativeBuffer* self)
        {
            // The int at offset 0 goes to Module1.delete only when the value at offset 20 is 8 or
            // more. Because the read is unsigned, a stored pattern such as 0xFFFFFFFF compares as
            // 4294967295 and passes the test.
            if (8u <= *(uint*)((byte*)self + 20))
            {
                Module1.delete(*(int*)self);
            }
            *(int*)((byte*)self + 20) = 7;
            *(int*)((byte*)self + 16) = 0;
            *(short*)self = 0;
        }
    }

    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct NativeStreamState
    {
        [SpecialName]
        public unsafe static void CopyFrom(NativeStreamState* self, NativeStreamState* source)
        {
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct NativeFlagState
    {
        [SpecialName]
        public unsafe static void AssignFrom(NativeFlagState* self, NativeFlagState* source)
        {
        }
    }
}

namespace CppRuntime
{
    /// <summary>
    /// A plain wrapper over System.Exception with the standard constructors. The protected
    /// constructor is the one that [Serializable] deserialization calls.
    /// </summary>
    [Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public Exception(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholder order: {0} is the exception type, {1} the message, {2} the inner exception
        /// text and {3} the nested exception text. ToString supplies its four arguments in exactly
        /// this order.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private System.Exception ex;

        /// <summary>
        /// This is a second exception kept apart from InnerException, and it may be null. It is
        /// stored under the serialization key "NestedException".
        /// </summary>
        public System.Exception NestedException
        {
            get
            {
                return ex;
            }
            set
            {
                ex = value;
            }
        }

        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // This reads the entry that GetObjectData writes. The two key strings must stay
            // identical, because GetValue throws SerializationException when the named entry is
            // missing.
            NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public override string ToString()
        {
            // A null message, inner exception or nested exception becomes an empty string. The
            // formatted text therefore always contains both start/end sections, with an empty body
            // where an exception is absent.
            object[] args = new object[4]
            {
                GetType(),
                Message ?? string.Empty,
                ((InnerException != null) ? InnerException.ToString() : string.Empty) ?? string.Empty,
                ((NestedException != null) ? NestedException.ToString() : string.Empty) ?? string.Empty
            };
            return string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", args);
        }

        [System.Security.SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base fields are stored first. The nested exception is then added with its
            // declared type System.Exception, so the serialization constructor can cast it back.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }
    }

    /// <summary>
    /// Because the class derives from Stack, the most recently added handler sits on top and runs
    /// first.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// One lock is shared by AddHandler and SingletonDomainUnload, so no handler can be pushed
        /// while the stack is being walked.
        /// </summary>
        private static object @lock;

        /// <summary>
        /// This is the single instance, created by the static constructor. Its private constructor
        /// subscribes the instance to the unload events.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            bool lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // The ref overload sets lockTaken only once the lock is actually held. The finally
                // block therefore calls Exit only after a successful Enter.
                System.Threading.Monitor.Enter(@lock, ref lockTaken);
                // The handler is prepared for a constrained execution region before it is stored,
                // so it can run later during unload.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the instance, so it already exists by the time any caller
            // reaches AddHandler.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate is attached to both DomainUnload and ProcessExit, so the stack runs on
            // whichever event fires. Nothing pops entries, so if both events fire, every handler
            // runs twice.
            System.EventHandler eventHandler = SingletonDomainUnload;
            System.AppDomain.CurrentDomain.DomainUnload += eventHandler;
            System.AppDomain.CurrentDomain.ProcessExit += eventHandler;
        }

        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            bool lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Threading.Monitor.Enter(@lock, ref lockTaken);
                // Stack enumeration goes from top to bottom: handlers added as A then B run as B
                // then A. If a handler throws, the loop ends, the older handlers below it do not
                // run, and the finally blocks still dispose the enumerator and release the lock.
                System.Collections.IEnumerator enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((System.EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }
    }

    /// <summary>
    /// Only two constructors exist, the parameterless one and the serialization one, so the
    /// exception carries no custom message.
    /// </summary>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
