/*
 * Declares, in one partial class, the static fields and platform-invoke entry points through which
 * managed code reaches native code. The native code covers the ipps signal-processing library
 * (Intel IPP) for complex and real vectors, filters and FFTs; the Windows waveform, mixer, event,
 * library and memory APIs; C runtime memory, string and file calls; the DrmCdLib library; and
 * Visual C++ runtime helpers. Every method is extern with no managed body, so argument order,
 * buffer lengths and ownership follow the native contract rather than .NET rules. IPP calls report
 * through an IppStatus return and winmm calls through a UInt32 result instead of throwing, so
 * callers must check them. Memory must be released by the same allocator family that produced it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

internal partial class Module1
{
  /// <summary>
  /// FixedAddressValueType keeps this static at one address for the lifetime of the application
  /// domain, so a raw pointer to it, including one held by native code, stays valid even when the
  /// garbage collector compacts memory. Each field in this block carries the attribute for the same
  /// reason.
  /// </summary>
  [FixedAddressValueType]
  internal static Int32 ProgressFlagIndex;

  /// <summary>
  /// A static of type CppRuntime.Progress.State; because it is a value type with a fixed address,
  /// its fields can be updated in place through a pointer.
  /// </summary>
  [FixedAddressValueType]
  internal static CppRuntime.Progress.State ProgressStateHead;

  /// <summary>
  /// Boolean flag kept at a fixed address like the fields around it.
  /// </summary>
  [FixedAddressValueType]
  internal static Boolean ProgressActiveFlag;

  /// <summary>
  /// Another fixed-address CppRuntime.Progress.State slot, stored separately from
  /// ProgressStateHead.
  /// </summary>
  [FixedAddressValueType]
  internal static CppRuntime.Progress.State ProgressStateTail;

  /// <summary>
  /// Int32 count kept at a fixed address; nothing in this class bounds or validates it.
  /// </summary>
  [FixedAddressValueType]
  internal static Int32 ProgressCount;

  /// <summary>
  /// Fixed-address CppRuntime.Progress.State slot, separate from the head and tail slots.
  /// </summary>
  [FixedAddressValueType]
  internal static CppRuntime.Progress.State ProgressStateCurrent;

  /// <summary>
  /// Fixed-address CppRuntime.Progress.State slot, the last of the four State-typed statics.
  /// </summary>
  [FixedAddressValueType]
  internal static CppRuntime.Progress.State ProgressStateNext;

  /// <summary>
  /// UInt32 size value kept at a fixed address next to the two function-pointer-array pointers
  /// below.
  /// </summary>
  [FixedAddressValueType]
  internal static UInt32 __exit_list_size_app_domain;

  /// <summary>
  /// Typed as a pointer to parameterless, void-returning function pointers, so it can address the
  /// first element of an array of such callbacks; together with the next field it can bound a range
  /// of them.
  /// </summary>
  [FixedAddressValueType]
  internal unsafe static delegate*<void>* __onexitbegin_app_domain;

  /// <summary>
  /// Same type as the previous field; a reader walking the array would compare against this pointer
  /// rather than against a stored count.
  /// </summary>
  [FixedAddressValueType]
  internal unsafe static delegate*<void>* __onexitend_app_domain;

  /// <summary>
  /// Untyped native pointer at a fixed address; nothing here records what it points to or which
  /// allocator owns that memory.
  /// </summary>
  [FixedAddressValueType]
  internal unsafe static void* StoredPointer;

  /// <summary>
  /// Int32 companion value stored beside StoredPointer at a fixed address.
  /// </summary>
  [FixedAddressValueType]
  internal static Int32 StoredCount;

  // Functions

  [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "DecodePointer")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  public static unsafe extern void* DecodePointer(void* Ptr);

  /// <summary>
  /// _encoded_null returns the encoded form of a null pointer. Code can then compare a stored
  /// encoded value against it to test for null without decoding. The ReliabilityContract on these
  /// pointer-encoding imports allows them inside constrained execution regions, since they promise
  /// to succeed without corrupting state.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SuppressUnmanagedCodeSecurity]
  [SecurityCritical]
  public static unsafe extern void* _encoded_null();

  /// <summary>
  /// EncodePointer scrambles a pointer with a per-process secret, and DecodePointer reverses it. A
  /// value stored encoded must be decoded before use, and the pair only round-trips within the same
  /// process.
  /// </summary>
  [DllImport("KERNEL32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "EncodePointer")]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SuppressUnmanagedCodeSecurity]
  [SecurityCritical]
  public static unsafe extern void* EncodePointer(void* Ptr);

  /// <summary>
  /// Copies p2 complex floats from p0 (source) to p1 (destination). Unlike ippsCopy_32fc, the
  /// regions may overlap. PreserveSig means the IppStatus comes back as the return value rather
  /// than as an exception; zero is success, negative values are errors, and positive values are
  /// warnings.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMove_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMove_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Copies p2 complex floats from p0 to p1. The two buffers must not overlap; use ippsMove_32fc
  /// when they might.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsCopy_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsCopy_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Suspends the calling thread for p0 milliseconds. SetLastError = true makes the runtime save
  /// the Win32 error code right after the call, so Marshal.GetLastWin32Error reports this call and
  /// not a later one. SuppressUnmanagedCodeSecurity skips the per-call security stack walk.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(UInt32 p0);

  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void delete(void* p0);

  /// <summary>
  /// Bound to the C runtime malloc. p0 is a byte count, and a null return means the allocation
  /// failed. The block is uninitialized and must be released through delete or free.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* @new(nuint p0);

  /// <summary>
  /// Writes sqrt(re*re + im*im) for each of p2 complex inputs in p0 into the float array p1, which
  /// must hold at least p2 elements.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMagnitude_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMagnitude_32fc(Ipp32fc* p0, Single* p1, Int32 p2);

  /// <summary>
  /// Replaces the taps of an existing complex IIR state p1 from p0 without resetting its delay
  /// line. The tap array must match the order the state was created with.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRSetTaps_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRSetTaps_32fc(Ipp32fc* p0, IIRState_32fc* p1);

  /// <summary>
  /// Filters p1 complex samples of p0 in place through state p2. The state's delay line carries
  /// over between calls, so consecutive blocks filter as one continuous stream.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIR_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIR_32fc_I(Ipp32fc* p0, Int32 p1, IIRState_32fc* p2);

  /// <summary>
  /// Element-wise complex product of p0 and p1 into p2 for p3 elements; the two inputs are not
  /// conjugated.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMul_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMul_32fc(Ipp32fc* p0, Ipp32fc* p1, Ipp32fc* p2, Int32 p3);

  /// <summary>
  /// Writes the complex conjugate of each of p2 elements of p0 into p1.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsConj_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsConj_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Generates p1 samples of a complex tone with magnitude p2 and normalized frequency p3 (cycles
  /// per sample, in the range 0 to 1) into p0. p4 is read as the start phase and updated to the
  /// phase after the last sample, so passing the same variable on the next call continues the tone
  /// without a jump.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsTone_Direct_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsTone_Direct_32fc(Ipp32fc* p0, Int32 p1, Single p2, Single p3, Single* p4, IppHintAlgorithm p5);

  /// <summary>
  /// Releases a complex IIR state created by ippsIIRInitAlloc_32fc. The state pointer must not be
  /// used afterwards.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRFree_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRFree_32fc(IIRState_32fc* p0);

  /// <summary>
  /// Allocates a complex IIR state into *p0 with order p2. The tap array p1 holds 2*(p2+1) values:
  /// the numerator coefficients followed by the denominator ones. For example, order 2 needs 6
  /// taps. p3 is an optional initial delay line of p2 elements, where null starts from zeros. The
  /// state must be released with ippsIIRFree_32fc.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRInitAlloc_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRInitAlloc_32fc(IIRState_32fc** p0, Ipp32fc* p1, Int32 p2, Ipp32fc* p3);

  /// <summary>
  /// Sets a mixer control's value from the details structure p1; p2 holds flags that select how the
  /// handle and control are interpreted. The winmm result is zero on success, and nonzero values
  /// are MMSYSERR or MIXERR codes.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerSetControlDetails", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerSetControlDetails(HMIXEROBJ__* p0, tMIXERCONTROLDETAILS* p1, UInt32 p2);

  /// <summary>
  /// Closes a handle returned by mixerOpen; the handle is invalid afterwards.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerClose", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerClose(HMIXER__* p0);

  /// <summary>
  /// Reads a control's current value into the buffer described by p1. The structure's size and
  /// buffer fields must be filled in before the call.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerGetControlDetailsW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerGetControlDetailsW(HMIXEROBJ__* p0, tMIXERCONTROLDETAILS* p1, UInt32 p2);

  /// <summary>
  /// Retrieves one or more controls of a mixer line into the array described by p1; p2 selects
  /// whether the lookup is by line, by control ID or by control type.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerGetLineControlsW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerGetLineControlsW(HMIXEROBJ__* p0, tagMIXERLINECONTROLSW* p1, UInt32 p2);

  /// <summary>
  /// Fills the line description p1, whose size field must be set beforehand; p2 chooses how the
  /// line is located.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerGetLineInfoW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerGetLineInfoW(HMIXEROBJ__* p0, tagMIXERLINEW* p1, UInt32 p2);

  /// <summary>
  /// Opens mixer device p1 and writes its handle to *p0. p2 and p3 are the callback and instance
  /// values, and p4 holds flags. The handle comes back as HMIXER__ while the query and set
  /// functions take HMIXEROBJ__, so callers cast between the two.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "mixerOpen", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 mixerOpen(HMIXER__** p0, UInt32 p1, nuint p2, nuint p3, UInt32 p4);

  /// <summary>
  /// C runtime free; passing null is allowed and does nothing. Only pointers from a malloc-bound
  /// entry may be passed.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void free(void* p0);

  /// <summary>
  /// C runtime malloc for p0 bytes; it returns null on failure and leaves the memory uninitialized.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* malloc(nuint p0);

  /// <summary>
  /// Bound to strrchr: returns a pointer to the last occurrence of character p1 in the
  /// null-terminated string p0, or null if it does not occur. Searching for 0 finds the terminator.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strrchr", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern SByte* StrAppend(SByte* p0, Int32 p1);

  /// <summary>
  /// Copies at most p2 bytes from p1 to p0. If p1 is p2 bytes or longer, p0 is not null-terminated,
  /// and when it is shorter the rest of p0 is padded with zeros.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strncpy", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern SByte* strncpy(SByte* p0, SByte* p1, nuint p2);

  /// <summary>
  /// Creates an event; p1 nonzero makes it manual-reset and p2 nonzero starts it signalled, while
  /// p3 is an optional name. It returns null on failure, and the handle must later go to
  /// CloseHandle.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreateEventW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* CreateEventW(_SECURITY_ATTRIBUTES* p0, Int32 p1, Int32 p2, Char* p3);

  /// <summary>
  /// Allocates a multirate complex FIR state into *p0 with p2 taps from p1. p3 and p4 are the
  /// upsampling factor and phase, and p5 and p6 are the downsampling factor and phase. The optional
  /// delay line p7 holds (p2 + p3 - 1) / p3 elements; for example, 64 taps with factor 1 need 64.
  /// The state must be freed with ippsFIRFree_32fc.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIRMRInitAlloc_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIRMRInitAlloc_32fc(FIRState_32fc** p0, Ipp32fc* p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5, Int32 p6, Ipp32fc* p7);

  /// <summary>
  /// Designs p2 lowpass taps into the double array p1 for normalized cutoff p0, which must lie
  /// strictly between 0 and 0.5 of the sample rate. p3 picks the window, and p4 asks for
  /// normalization to unit gain at DC.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIRGenLowpass_64f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIRGenLowpass_64f(Double p0, Double* p1, Int32 p2, IppWinType p3, IppBool p4);

  /// <summary>
  /// Parses a leading decimal integer from the string p0 after skipping whitespace; it returns 0
  /// when no digits are found, so 0 cannot tell "zero" from "not a number".
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "atoi", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 atoi(SByte* p0);

  /// <summary>
  /// Decrements the reference count of a module loaded by LoadLibraryW; it returns nonzero on
  /// success.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "FreeLibrary", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 FreeLibrary(HINSTANCE__* p0);

  /// <summary>
  /// Loads a DLL by wide-character path p0 and returns its module handle, or null on failure; each
  /// successful load must be balanced by FreeLibrary.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "LoadLibraryW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern HINSTANCE__* LoadLibraryW(Char* p0);

  /// <summary>
  /// Closes a kernel handle such as an event from CreateEventW; it returns nonzero on success.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseHandle", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 CloseHandle(void* p0);

  /// <summary>
  /// Signals the event p0, waking waiters. A manual-reset event stays signalled until ResetEvent,
  /// while an auto-reset event clears after releasing one waiter.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetEvent", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 SetEvent(void* p0);

  /// <summary>
  /// Puts a manual-reset event back into the non-signalled state so later waits block again.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "ResetEvent", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 ResetEvent(void* p0);

  /// <summary>
  /// Opens the file named p0 with mode string p1 and returns null on failure. Binary data needs a
  /// "b" in the mode, or newline translation corrupts it.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fopen", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern _iobuf* fopen(SByte* p0, SByte* p1);

  /// <summary>
  /// Bound to strstr: returns a pointer to the first occurrence of the string p1 inside p0, or
  /// null; an empty p1 matches at p0 itself.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strstr", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern SByte* StrCopy(SByte* p0, SByte* p1);

  /// <summary>
  /// Flushes and closes the stream; the _iobuf pointer must not be used afterwards. It returns 0 on
  /// success.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fclose", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 fclose(_iobuf* p0);

  /// <summary>
  /// Writes any buffered output of the stream to the file; it returns 0 on success.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fflush", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 fflush(_iobuf* p0);

  /// <summary>
  /// Fills p0 with the current time in UTC, not local time.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetSystemTime", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void GetSystemTime(_SYSTEMTIME* p0);

  /// <summary>
  /// Waits up to p1 milliseconds for p0 to be signalled. It returns 0 when the object was signalled
  /// and 0x102 on timeout, and 0xFFFFFFFF as the timeout waits forever.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "WaitForSingleObject", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 WaitForSingleObject(void* p0, UInt32 p1);

  /// <summary>
  /// Reads up to p2 items of p1 bytes each into p0 and returns the number of whole items read,
  /// which falls short at end of file or on error.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fread", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 fread(void* p0, nuint p1, nuint p2, _iobuf* p3);

  /// <summary>
  /// Writes p2 items of p1 bytes from p0 and returns the count of whole items written; a smaller
  /// count signals an error.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fwrite", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 fwrite(void* p0, nuint p1, nuint p2, _iobuf* p3);

  /// <summary>
  /// Moves the stream position by p1 bytes relative to origin p2, where 0 is the start, 1 the
  /// current position and 2 the end. It returns 0 on success.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fseek", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 fseek(_iobuf* p0, nint p1, Int32 p2);

  /// <summary>
  /// Copies p2 floats from p0 to p1; the buffers must not overlap.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsCopy_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsCopy_32f(Single* p0, Single* p1, Int32 p2);

  /// <summary>
  /// Forward complex FFT from p0 into p1 using spec p2 and work buffer p3. The buffer must hold at
  /// least the byte size from ippsFFTGetBufSize_C_32fc, or null lets the library allocate one per
  /// call.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFwd_CToC_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFwd_CToC_32fc(Ipp32fc* p0, Ipp32fc* p1, FFTSpec_C_32fc* p2, Byte* p3);

  /// <summary>
  /// Sets p1 complex elements of p0 to zero.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsZero_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsZero_32fc(Ipp32fc* p0, Int32 p1);

  /// <summary>
  /// Multiplies each of p2 complex elements of p1 in place by the constant p0.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMulC_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMulC_32fc_I(Ipp32fc p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Multiplies p2 elements of p0 by a Blackman window with parameter p3 and writes them to p1. The
  /// window spans exactly p2 samples, so one block length gets one window shape.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsWinBlackman_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsWinBlackman_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2, Single p3);

  /// <summary>
  /// Applies a Hamming window across p2 elements from p0 into p1.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsWinHamming_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsWinHamming_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Applies a Hann window across p2 elements from p0 into p1; both end samples become zero.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsWinHann_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsWinHann_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Fills p2 complex elements of p1 with the value p0.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsSet_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsSet_32fc(Ipp32fc p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Zeros p1 floats of p0.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsZero_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsZero_32f(Single* p0, Int32 p1);

  /// <summary>
  /// Runs p2 complex samples from p0 through the FIR state p3 into p1. The state's delay line
  /// carries over between calls, so block boundaries leave no gap.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIR_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIR_32fc(Ipp32fc* p0, Ipp32fc* p1, Int32 p2, FIRState_32fc* p3);

  /// <summary>
  /// Releases a FIR state from ippsFIRInitAlloc_32fc or ippsFIRMRInitAlloc_32fc.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIRFree_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIRFree_32fc(FIRState_32fc* p0);

  /// <summary>
  /// Releases memory from ippsMalloc_8u or ippsMalloc_32f; it must not receive C runtime or
  /// GlobalAlloc pointers.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFree")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void ippsFree(void* p0);

  /// <summary>
  /// Releases a complex FFT spec from ippsFFTInitAlloc_C_32fc. Work buffers allocated separately go
  /// to ippsFree.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFree_C_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFree_C_32fc(FFTSpec_C_32fc* p0);

  /// <summary>
  /// Allocates p0 bytes aligned for vector code; it returns null on failure and must be freed with
  /// ippsFree.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMalloc_8u")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Byte* ippsMalloc_8u(Int32 p0);

  /// <summary>
  /// Writes into *p1 the work-buffer size in bytes that transforms with spec p0 need. A caller
  /// typically passes that size to ippsMalloc_8u after creating the spec and before the first
  /// transform.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTGetBufSize_C_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTGetBufSize_C_32fc(FFTSpec_C_32fc* p0, Int32* p1);

  /// <summary>
  /// Creates a complex FFT spec of length 2^p1 into *p0; for example, order 10 gives 1024 points.
  /// p2 selects the normalization flag, p3 is the speed-or-accuracy hint, and the spec is released
  /// by ippsFFTFree_C_32fc.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTInitAlloc_C_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTInitAlloc_C_32fc(FFTSpec_C_32fc** p0, Int32 p1, Int32 p2, IppHintAlgorithm p3);

  /// <summary>
  /// Selects the processor-specific code paths for the library; IPP calls made before it may run
  /// the generic versions.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippInit")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern IppStatus ippInit();

  /// <summary>
  /// Element-wise complex sum of p0 and p1 into p2 for p3 elements.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsAdd_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsAdd_32fc(Ipp32fc* p0, Ipp32fc* p1, Ipp32fc* p2, Int32 p3);

  /// <summary>
  /// Finds the largest of p1 floats in p0, writing its value to *p2 and its index to *p3.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMaxIndx_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMaxIndx_32f(Single* p0, Int32 p1, Single* p2, Int32* p3);

  /// <summary>
  /// Allocates a single-rate complex FIR state into *p0 with p2 taps from p1. The optional delay
  /// line p3 holds p2 elements, and null starts from zeros.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIRInitAlloc_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIRInitAlloc_32fc(FIRState_32fc** p0, Ipp32fc* p1, Int32 p2, Ipp32fc* p3);

  /// <summary>
  /// Copies p2 floats from p0 to p1, limiting any whose absolute value exceeds p3 to p3 with its
  /// sign kept; for example, with level 1, -3 becomes -1.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsThreshold_GTAbs_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsThreshold_GTAbs_32f(Single* p0, Single* p1, Int32 p2, Single p3);

  /// <summary>
  /// Processes one sample of an LMS adaptive FIR. p0 is the input and p1 the reference, while *p2
  /// receives the output. The taps p3 are stored in reversed order and adapt with step p5. The
  /// delay line p6 needs 2*p4 elements, and the index *p7 is advanced on each call, so both must
  /// persist between samples.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFIRLMSOne_Direct_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFIRLMSOne_Direct_32f(Single p0, Single p1, Single* p2, Single* p3, Int32 p4, Single p5, Single* p6, Int32* p7);

  /// <summary>
  /// In-place version of the absolute-value threshold: any of p1 floats in p0 whose magnitude
  /// exceeds p2 is clipped to ±p2.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsThreshold_GTAbs_32f_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsThreshold_GTAbs_32f_I(Single* p0, Int32 p1, Single p2);

  /// <summary>
  /// Writes the minimum and maximum of p1 floats in p0 to *p2 and *p3.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMinMax_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMinMax_32f(Single* p0, Int32 p1, Single* p2, Single* p3);

  /// <summary>
  /// Multiplies p2 floats of p1 in place by p0. The constant comes first here, unlike the
  /// out-of-place ippsMulC_32f.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMulC_32f_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMulC_32f_I(Single p0, Single* p1, Int32 p2);

  /// <summary>
  /// Filters one real sample p0 through state p2 and writes the result to *p1, updating the state's
  /// delay line.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIROne_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIROne_32f(Single p0, Single* p1, IIRState_32f* p2);

  /// <summary>
  /// Element-wise complex division into p2 for p3 elements. IPP divides the second operand by the
  /// first, so p2[i] = p1[i] / p0[i].
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsDiv_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsDiv_32fc(Ipp32fc* p0, Ipp32fc* p1, Ipp32fc* p2, Int32 p3);

  /// <summary>
  /// Loads delay-line values from p1 into real IIR state p0, for example to restore a filter's
  /// history; the array length equals the filter order.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRSetDlyLine_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRSetDlyLine_32f(IIRState_32f* p0, Single* p1);

  /// <summary>
  /// Allocates a real IIR state into *p0 of order p2. The taps p1 hold 2*(p2+1) floats, numerator
  /// first; p3 is an optional initial delay line of p2 floats. The state is freed with
  /// ippsIIRFree_32f.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRInitAlloc_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRInitAlloc_32f(IIRState_32f** p0, Single* p1, Int32 p2, Single* p3);

  /// <summary>
  /// Filters p1 real samples of p0 in place through state p2, keeping the history for the next
  /// block.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIR_32f_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIR_32f_I(Single* p0, Int32 p1, IIRState_32f* p2);

  /// <summary>
  /// Divides each of p2 complex elements of p1 in place by p0; a zero divisor gives an error
  /// status.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsDivC_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsDivC_32fc_I(Ipp32fc p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// Multiplies p3 floats of p0 by p1 into p2; the argument order differs from the in-place
  /// ippsMulC_32f_I.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMulC_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMulC_32f(Single* p0, Single p1, Single* p2, Int32 p3);

  /// <summary>
  /// Writes the phase angle of each of p2 complex values in p0, in radians in the range -π to π,
  /// into p1.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsPhase_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsPhase_32fc(Ipp32fc* p0, Single* p1, Int32 p2);

  /// <summary>
  /// Conjugates p1 complex elements of p0 in place.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsConj_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsConj_32fc_I(Ipp32fc* p0, Int32 p1);

  /// <summary>
  /// Element-wise difference into p2 for p3 floats. IPP subtracts the first operand from the
  /// second, so p2[i] = p1[i] - p0[i].
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsSub_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsSub_32f(Single* p0, Single* p1, Single* p2, Int32 p3);

  /// <summary>
  /// Splits p3 complex values from p0 into separate real (p1) and imaginary (p2) float arrays.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsCplxToReal_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsCplxToReal_32fc(Ipp32fc* p0, Single* p1, Single* p2, Int32 p3);

  /// <summary>
  /// Element-wise sum of p0 and p1 into p2 for p3 floats.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsAdd_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsAdd_32f(Single* p0, Single* p1, Single* p2, Int32 p3);

  /// <summary>
  /// Upsamples p1 floats from p0 into p2 by factor p4, inserting zeros between samples, and writes
  /// the output length to *p3. For example, 100 inputs at factor 4 give 400 outputs. *p5 is an
  /// in/out phase, so successive blocks stay aligned.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsSampleUp_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsSampleUp_32f(Single* p0, Int32 p1, Single* p2, Int32* p3, Int32 p4, Int32* p5);

  /// <summary>
  /// Inverse real FFT from Pack-format spectrum p0 to real samples p1, using spec p2 and work
  /// buffer p3.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTInv_PackToR_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTInv_PackToR_32f(Single* p0, Single* p1, FFTSpec_R_32f* p2, Byte* p3);

  /// <summary>
  /// Multiplies two Pack-format spectra element-wise, with p1 updated in place and p2 the length.
  /// In the frequency domain this equals circular convolution of the two signals.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMulPack_32f_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMulPack_32f_I(Single* p0, Single* p1, Int32 p2);

  /// <summary>
  /// Forward real FFT of p0 into Pack format in p1. Pack format stores n real samples' spectrum in
  /// n floats by dropping the parts that are zero or redundant.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFwd_RToPack_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFwd_RToPack_32f(Single* p0, Single* p1, FFTSpec_R_32f* p2, Byte* p3);

  /// <summary>
  /// In-place forward complex FFT of p0 with spec p1 and work buffer p2.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFwd_CToC_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFwd_CToC_32fc_I(Ipp32fc* p0, FFTSpec_C_32fc* p1, Byte* p2);

  /// <summary>
  /// In-place inverse complex FFT. Whether the output is divided by the length depends on the flag
  /// chosen when the spec was created.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTInv_CToC_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTInv_CToC_32fc_I(Ipp32fc* p0, FFTSpec_C_32fc* p1, Byte* p2);

  /// <summary>
  /// Writes the largest of p1 floats in p0 to *p2.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMax_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMax_32f(Single* p0, Int32 p1, Single* p2);

  /// <summary>
  /// Interleaves real parts p0 and imaginary parts p1 into p3 complex values in p2.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsRealToCplx_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsRealToCplx_32f(Single* p0, Single* p1, Ipp32fc* p2, Int32 p3);

  /// <summary>
  /// Out-of-place inverse complex FFT from p0 into p1 with spec p2 and work buffer p3.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTInv_CToC_32fc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTInv_CToC_32fc(Ipp32fc* p0, Ipp32fc* p1, FFTSpec_C_32fc* p2, Byte* p3);

  /// <summary>
  /// Multiplies p2 complex elements of p1 in place by the matching elements of p0.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMul_32fc_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsMul_32fc_I(Ipp32fc* p0, Ipp32fc* p1, Int32 p2);

  /// <summary>
  /// In-place real forward FFT into Pack format; p0 must hold the full transform length.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFwd_RToPack_32f_I")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFwd_RToPack_32f_I(Single* p0, FFTSpec_R_32f* p1, Byte* p2);

  /// <summary>
  /// Replaces the taps of real IIR state p1 from p0 while keeping its delay line.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRSetTaps_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRSetTaps_32f(Single* p0, IIRState_32f* p1);

  /// <summary>
  /// Takes no arguments and returns an Int32 result code from DrmCdLib.
  /// </summary>
  [DllImport("DrmCdLib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DrmCdLibDone", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern Int32 DrmCdLibDone();

  /// <summary>
  /// Passes a tDrmCdLibControl pointer to DrmCdLib and returns an Int32; the structure must stay at
  /// a fixed address during the call.
  /// </summary>
  [DllImport("DrmCdLib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DrmCdLibClearControl", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 DrmCdLibClearControl(tDrmCdLibControl* p0);

  /// <summary>
  /// Passes two byte strings to DrmCdLib and returns an Int32 code. SByte* strings must be
  /// null-terminated, since no length goes with them.
  /// </summary>
  [DllImport("DrmCdLib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DrmCdLibInit", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 DrmCdLibInit(SByte* p0, SByte* p1);

  /// <summary>
  /// Hands p2 Int16 samples at p1 to DrmCdLib along with control p0. The output buffer p3, the
  /// Int32 out value p4 and the status p5 are written through pointers, so each must point to
  /// writable memory for the call.
  /// </summary>
  [DllImport("DrmCdLib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DrmCdLibProcess", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 DrmCdLibProcess(tDrmCdLibControl* p0, Int16* p1, Int32 p2, DrmDecoder.DrmCdLibBuffer* p3, Int32* p4, tDrmCdLibStatus* p5);

  /// <summary>
  /// Releases a real FFT spec from ippsFFTInitAlloc_R_32f.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTFree_R_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTFree_R_32f(FFTSpec_R_32f* p0);

  /// <summary>
  /// Releases a real IIR state from ippsIIRInitAlloc_32f.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsIIRFree_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsIIRFree_32f(IIRState_32f* p0);

  /// <summary>
  /// Writes into *p1 the work-buffer bytes that real transforms with spec p0 require.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTGetBufSize_R_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTGetBufSize_R_32f(FFTSpec_R_32f* p0, Int32* p1);

  /// <summary>
  /// Creates a real FFT spec of length 2^p1 into *p0, with normalization flag p2 and algorithm hint
  /// p3.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsFFTInitAlloc_R_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern IppStatus ippsFFTInitAlloc_R_32f(FFTSpec_R_32f** p0, Int32 p1, Int32 p2, IppHintAlgorithm p3);

  /// <summary>
  /// Allocates p0 aligned floats, not bytes; it returns null on failure and is freed with ippsFree.
  /// </summary>
  [DllImport("ipps", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ippsMalloc_32f")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Single* ippsMalloc_32f(Int32 p0);

  /// <summary>
  /// Fills p1 with the capabilities of output device p0; p2 must be the byte size of the structure.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutGetDevCapsW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutGetDevCapsW(UInt32 p0, tagWAVEOUTCAPSW* p1, UInt32 p2);

  /// <summary>
  /// Returns how many output devices exist; valid device IDs are 0 to count - 1, and zero means
  /// none.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutGetNumDevs", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern UInt32 waveOutGetNumDevs();

  /// <summary>
  /// Fills p1 with the capabilities of input device p0; p2 is the structure size in bytes.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInGetDevCapsW", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInGetDevCapsW(UInt32 p0, tagWAVEINCAPSW* p1, UInt32 p2);

  /// <summary>
  /// Returns the count of input devices; IDs run from 0 to count - 1.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInGetNumDevs", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern UInt32 waveInGetNumDevs();

  /// <summary>
  /// Frees a GlobalAlloc block. It returns null on success and the handle itself on failure.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "GlobalFree", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* GlobalFree(void* p0);

  /// <summary>
  /// Releases the preparation of header p1. It fails while the device still owns the buffer, so
  /// waveOutReset must come first when stopping early.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutUnprepareHeader", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutUnprepareHeader(HWAVEOUT__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Input counterpart: a header still queued by waveInAddBuffer cannot be unprepared until
  /// waveInReset returns it.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInUnprepareHeader", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInUnprepareHeader(HWAVEIN__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Prepares header p1 for playback. The header and its data must stay at a fixed address from
  /// here until unprepare, since the driver keeps pointers into them.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutPrepareHeader", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutPrepareHeader(HWAVEOUT__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Prepares header p1 for recording. The same rule applies: the header and buffer must not move
  /// or be freed until unprepared.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInPrepareHeader", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInPrepareHeader(HWAVEIN__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Allocates p1 bytes of global memory with flags p0 and returns null on failure. The result must
  /// be freed with GlobalFree.
  /// </summary>
  [DllImport("kernel32", CallingConvention = CallingConvention.StdCall, EntryPoint = "GlobalAlloc", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* GlobalAlloc(UInt32 p0, nuint p1);

  /// <summary>
  /// Closes an output device. It fails while buffers are still queued, so waveOutReset and
  /// unprepare come first.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutClose", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutClose(HWAVEOUT__* p0);

  /// <summary>
  /// Stops playback and marks every queued buffer done, returning them to the application.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutReset", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutReset(HWAVEOUT__* p0);

  /// <summary>
  /// Closes an input device; queued buffers must be returned by waveInReset and unprepared first.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInClose", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInClose(HWAVEIN__* p0);

  /// <summary>
  /// Stops recording and returns every pending buffer as done, recording the bytes captured in
  /// each.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInReset", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInReset(HWAVEIN__* p0);

  /// <summary>
  /// Stops recording but leaves unfilled buffers queued, unlike waveInReset.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInStop", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInStop(HWAVEIN__* p0);

  /// <summary>
  /// Opens output device p1 (or WAVE_MAPPER) in format p2 and writes the handle to *p0. p3 and p4
  /// are the callback and instance values, and p5 holds flags.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutOpen", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutOpen(HWAVEOUT__** p0, UInt32 p1, tWAVEFORMATEX* p2, nuint p3, nuint p4, UInt32 p5);

  /// <summary>
  /// Begins recording into buffers already queued by waveInAddBuffer. Buffers should be queued
  /// first, or incoming audio has nowhere to go.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInStart", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInStart(HWAVEIN__* p0);

  /// <summary>
  /// Opens input device p1 in format p2 and writes the handle to *p0, with the same callback and
  /// flag parameters as waveOutOpen.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInOpen", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInOpen(HWAVEIN__** p0, UInt32 p1, tWAVEFORMATEX* p2, nuint p3, nuint p4, UInt32 p5);

  /// <summary>
  /// Queues the prepared header p1 for playback. The device owns it until it is marked done, so the
  /// buffer must not be reused before then.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveOutWrite", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveOutWrite(HWAVEOUT__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Queues the prepared header p1 to be filled with recorded audio. Ownership returns to the
  /// caller when the device marks it done.
  /// </summary>
  [DllImport("winmm", CallingConvention = CallingConvention.StdCall, EntryPoint = "waveInAddBuffer", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern UInt32 waveInAddBuffer(HWAVEIN__* p0, wavehdr_tag* p1, UInt32 p2);

  /// <summary>
  /// Another binding to C runtime malloc, here taking a byte count and returning uninitialized
  /// memory or null. The result belongs to the C runtime free.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc")]
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* AllocLocaleFacet(nuint p0);

  /// <summary>
  /// ThisCall passes p0 as the object pointer to an MSVCR100 entry named DestroyLocaleFacet.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyLocaleFacet", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void DestroyLocaleFacet(CppStandard.locale.facet* p0);

  /// <summary>
  /// Visual C++ runtime helper used when managed code catches native exceptions; it reports the
  /// size needed to hold the runtime's exception bookkeeping.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern Int32 __CxxQueryExceptionSize();

  /// <summary>
  /// Tests whether the exception record p0 is a rethrow of the exception already being handled; it
  /// returns nonzero when it is.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 __CxxDetectRethrow(void* p0);

  /// <summary>
  /// Raises a C++ exception with object p0 described by throw information p1; control does not
  /// return normally.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

  /// <summary>
  /// Unregisters an exception object recorded by __CxxRegisterExceptionObject; p1 conveys the
  /// unwinding state to the runtime.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void __CxxUnregisterExceptionObject(void* p0, Int32 p1);

  /// <summary>
  /// Exception filter that decides whether the native exception p0 matches a catch clause described
  /// by the other arguments.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 __CxxExceptionFilter(void* p0, void* p1, Int32 p2, void* p3);

  /// <summary>
  /// Receives an exception-object pointer p0; the runtime export is DestroyExceptionObject.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DestroyExceptionObject", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void DestroyExceptionObject(void* p0);

  /// <summary>
  /// Records the caught exception p0 in storage p1, which should be at least
  /// __CxxQueryExceptionSize bytes, until the unregister call.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 __CxxRegisterExceptionObject(void* p0, void* p1);

  /// <summary>
  /// Copies p2 bytes from p1 to p0 and handles overlap correctly, unlike memcpy; it returns p0.
  /// </summary>
  [DllImport("libc", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* memmove(void* p0, void* p1, nuint p2);

  /// <summary>
  /// Copies an exception_ptr from p1 into p0, sharing the captured exception.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__ExceptionPtrCopy", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void __ExceptionPtrCopy(void* p0, void* p1);

  /// <summary>
  /// Takes a null-terminated byte string p0 for the entry named ReportFatalError.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReportFatalError", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void ReportFatalError(SByte* p0);

  /// <summary>
  /// ThisCall with p0 as the object and p1 as an Int32 argument; returns the same kind of pointer.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "LockitInit", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern CppStandard._Lockit* LockitInit(CppStandard._Lockit* p0, Int32 p1);

  /// <summary>
  /// ThisCall counterpart to LockitInit taking the same _Lockit object; calls should pair with it
  /// on the same object.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "LockitRelease", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void LockitRelease(CppStandard._Lockit* p0);

  /// <summary>
  /// Passes a null-terminated message p0 to the entry named LogFatalMessage.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "LogFatalMessage", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void LogFatalMessage(SByte* p0);

  /// <summary>
  /// ThisCall: p0 is the target exception object and p1 the source, and the result is a pointer to
  /// the target.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "CopyException", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern CppStandard.exception* CopyException(CppStandard.exception* p0, CppStandard.exception* p1);

  /// <summary>
  /// ThisCall on target p0 with a pointer to a message pointer p1.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "CopyExceptionMessage", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern CppStandard.exception* CopyExceptionMessage(CppStandard.exception* p0, SByte** p1);

  /// <summary>
  /// ThisCall on exception object p0 for the entry named DestroyException; the object should not be
  /// used afterwards.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyException", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void DestroyException(CppStandard.exception* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void* _getFiberPtrId();

  /// <summary>
  /// Reports runtime error number p0 and ends the process; callers should not expect it to return.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _amsg_exit(Int32 p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern void __security_init_cookie();

  /// <summary>
  /// Runs the C runtime's termination routines without ending the process.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  /// <summary>
  /// Filter used during frame unwinding, given the exception pointers p0; its Int32 result is a
  /// filter disposition.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static unsafe extern Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

  /// <summary>
  /// Ends the program through the C++ terminate handler and does not return.
  /// </summary>
  [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();
}
