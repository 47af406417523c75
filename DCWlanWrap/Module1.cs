/*
 * Declares native entry points as extern methods, many sharing one short name and told apart only
 * by parameter types, and wraps them in small static helpers that share the class's static state.
 * The helpers cover several separate jobs: a cursor-driven editor for a byte buffer of elements
 * with two-byte headers, growable arrays and their archive serialization, creating and starting a
 * service through a manager handle, text conversion into CopyableValue objects, channel and RSSI
 * arithmetic, and a timer-driven state machine on f2a. Module start-up runs through c(aws*), which
 * stores a phase message in a GCHandle, counts the start in StartCount and reports a failure with
 * that message. OnDomainUnload and CleanUpAfterFailedStart take the count back down and run ag
 * when it reaches zero. A second strand keeps a reference count over a shared handle, uses that
 * handle as a monitor in TryEnterLock and ExitLock, and allocates 128-byte function-pointer
 * buffers once the handle exists.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Runtime;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Reflection;
using System.Management;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one memory address for the life of the app
	/// domain, so a native pointer to it stays valid; the same holds for every static below that
	/// carries the attribute. ShutdownFlag stays 0 until OnDomainUnload swaps in 1 with
	/// Interlocked.Exchange, and ResetShutdownFlag puts it back to 0, which would let the next
	/// unload event through again.
	/// </summary>
	[FixedAddressValueType()]
	internal static int ShutdownFlag;

	/// <summary>
	/// kw, k1, k6 and k9 all have type cd0.a; the Reset methods near the end of the class assign 0
	/// to each of them.
	/// </summary>
	[FixedAddressValueType()]
	internal static cd0.a kw;

	/// <summary>
	/// ResetConfigLoaded sets this back to false.
	/// </summary>
	[FixedAddressValueType()]
	internal static bool ConfigLoaded;

	[FixedAddressValueType()]
	internal static cd0.a k1;

	/// <summary>
	/// OnDomainUnload does no work while k3 is 0, so ResetK3 switches the unload cleanup off until
	/// k3 is set again.
	/// </summary>
	[FixedAddressValueType()]
	internal static int k3;

	[FixedAddressValueType()]
	internal static cd0.a k6;

	[FixedAddressValueType()]
	internal static cd0.a k9;

	/// <summary>
	/// AllocateDelegateBufferB sets ll to 32 after pointing lm and lo at a 128-byte buffer; 128
	/// bytes hold 32 entries when each function pointer takes 4 bytes.
	/// </summary>
	[FixedAddressValueType()]
	internal static uint ll;

	/// <summary>
	/// lm and lo both start at the first slot of that buffer; AllocateDelegateBufferA sets lp, lq
	/// and ln the same way.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe delegate*<void> * lm;

	[FixedAddressValueType()]
	internal static unsafe delegate*<void> * lo;

	/// <summary>
	/// GetHandleValue turns a non-null HandlePointer back into a GCHandle through
	/// GCHandle.FromIntPtr, and AllocateHandleIfNeeded clears it to null before calling a(obj) when
	/// no handle is set.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe void * HandlePointer;

	/// <summary>
	/// Counts acquisitions since AllocateHandleIfNeeded last found no handle: it is reset to 0
	/// there and then incremented, so the first call leaves it at 1. ReleaseRef calls ad() when its
	/// decrement reaches 0, so each acquisition needs one matching ReleaseRef.
	/// </summary>
	[FixedAddressValueType()]
	internal static int RefCount;

	/// <summary>
	/// The externs below share a few short names and are chosen purely by argument types, so
	/// changing a parameter type, a literal or a cast at a call site can quietly route the call to
	/// a different native function. ThisCall declarations take the object as their first pointer
	/// argument; StdCall and Cdecl differ in who clears the stack, and that must match the native
	/// side.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * pf(CopyableValue * p0);

	/// <summary>
	/// CheckedCopy calls r(), followed by two calls to l(), when its checked copy reports 12.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void r();

	/// <summary>
	/// SetStringValue takes the character pointer from this overload and the length from b(d1u*)
	/// below, and sizes its write from that length.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * c(d1u * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * c(d1u * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(d1u * p0);

	/// <summary>
	/// ConvertBytes calls this with -1 after it has written the terminator itself.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void b(d1u * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * b(CopyableValue * p0, CopyableValue * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void ou(CopyableValue * p0);

	/// <summary>
	/// Assign uses this overload to copy the CopyableValue that sits 8 bytes into an f35.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * a(CopyableValue * p0, CopyableValue * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * d(CopyableValue * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int g(char * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(d1u * p0, char * p1, int p2, char * p3, int p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * a(CopyableValue * p0, gm0 * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static gm0 * ov(CopyableValue * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * ox(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static gqz * b(dvx * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(gqz * p0, int p1);

	/// <summary>
	/// o(void*) forwards to this cdecl overload; the no-argument k() further down returns a uint
	/// and is a different entry point.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void k(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(uint p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void j(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static dvx * q();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static fzj * a(fzj * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int c(fzj * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(fzj * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(fzj * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(char * p0, atj * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(dvx * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public extern unsafe static bool a(d1u * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * b(CopyableValue * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * c(CopyableValue * p0, sbyte * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int p();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int i(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static dko * a(dko * p0, nb * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(void * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(sbyte * p0, uint p1, sbyte * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int c(char * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, void * p1, int p2, void * p3);

	/// <summary>
	/// ConvertBytes calls this with 0u, 0u, the input bytes and their count, and an output buffer
	/// of the same count in chars.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(uint p0, uint p1, sbyte * p2, int p3, char * p4, int p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(uint p0, uint p1, char * p2, int p3, sbyte * p4, int p5, sbyte * p6, int * p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int a(uint p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(void * p0, void * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(sbyte * p0);

	/// <summary>
	/// Carries no DllImport attribute, only MethodImpl with Unmanaged and PreserveSig; the other
	/// declarations written this way below are bound the same way.
	/// </summary>
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static nb * o();

	/// <summary>
	/// ReadText and ConvertBytes call ps on the target value before they check the length, so it
	/// runs even when the length is zero or negative.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void ps(d1u * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * pt(d1u * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * pc(CopyableValue * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(char * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static nb * n();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * b(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static az3 * b(az3 * p0);

	/// <summary>
	/// l(ElementList*) calls this through an az3* cast of the list.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(az3 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static beh * m();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static gqz * c(gqz * p0);

	/// <summary>
	/// a(f2a*, uint) calls this on the machine, cast to gqz*, after every state, and ignores the
	/// int it returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(gqz * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void pb(gqz * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(dvx * p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static g3e * b(g3e * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(g3e * p0, int p1, ushort p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(g3e * p0);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static int a(gdn * * p0, int p1, uint p2, ushort * p3);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static gdn * a(gdn * p0, gdn * p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// e(gqz*) and d(gqz*) call this with the timer's p8 and 0 or 1; an int literal picks this
	/// overload over the (dvx*, uint) one declared earlier.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(dvx * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U2)]
	public extern unsafe static char a(d1u * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * a(CopyableValue * p0, d1u * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * b(CopyableValue * p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static long a(long * p0);

	/// <summary>
	/// CheckedCopy, SetAtGrow, Copy and SerializeValues call l() on their error paths; CheckedCopy
	/// can call it twice in a row.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void l();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ah * a(ah * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * c(ah * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static eyp * a(ah * p0, void * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void b(ah * p0);

	/// <summary>
	/// The list overloads a(f8v*) and a(yf*) reach this through an ah* cast.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(ah * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void d(gm7 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static bwn * a(bwn * p0, int p1, int p2, char * p3, atj * p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void c(gm7 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(char * p0, uint p1, char * p2, mv * p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void b(gm7 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(gm7 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int h(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, uint p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(mv * p0, long * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int pv(CopyableValue * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int pd(CopyableValue * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(CopyableValue * p0, char * p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * b(CopyableValue * p0, CopyableValue * p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(char * p0, uint p1);

	/// <summary>
	/// a(frt*) calls this with key-&gt;p3; the cast to void* picks it over the cdecl g(char*).
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int g(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, char * p1, uint p2, uint p3, cl6 * * p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void f(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static uint k();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(ax8 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static sbyte * ow(sbyte * p0, sbyte * p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ebr * b(char * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, char * p1, uint * p2, uint * p3, byte * p4, uint * p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(char * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * a(CopyableValue * p0, byte * p1);

	/// <summary>
	/// ReleaseHandle passes the stored handle value here with null as the second argument.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint pe(void * p0, void * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, bm6 * p1, av2 * p2, ezr p3, int p4, void * p5, d0m * * p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, bm6 * p1, ae9 p2, void * p3, uint * p4, void * * p5, fri * p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, bm6 * p1, c5m p2, uint p3, void * p4, uint p5, void * p6, uint * p7);

	/// <summary>
	/// b(th*) calls this with the pointer stored 4 bytes before the th, the bm6 at offset 52, and
	/// null for the last three arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, bm6 * p1, av2 * p2, ghc * p3, void * p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * j();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(uint p0, void * p1, uint * p2, void * * p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, uint p1, void * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, bm6 * p1, ae9 p2, uint p3, void * p4, void * p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(void * p0, uint p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(void * p0, void * p1, g0s * * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void e(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(bm6 * p0, bm6 * p1, int * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * b(CopyableValue * p0, sbyte * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * pn(CopyableValue * p0, sbyte * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(char * p0, char * p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(char * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static d1u * a(d1u * p0, gm0 * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void pu(d1u * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int b(char * p0, uint p1, char * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, bq8 * p1, hcf * p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(char * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(bm6 * p0, char * p1, dvx * p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static cl6 * a(void * p0, bq8 * p1, uint p2, uint p3, uint p4, uint p5);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * b(char * p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, uint p1, bq8 * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int d(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, bq8 * p1, uint p2, uint * p3, byte * p4, uint p5, uint * p6);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(gyr * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(uint p0, void * p1, bq8 * p2);

	/// <summary>
	/// a(frt*) calls this with key-&gt;p2 and stores the returned pointer, cast to int, in
	/// key-&gt;p1.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(uint p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static gm0 * i();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void c(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(ae8 * p0, uint * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(bm6 * p0, sbyte * p1, dvx * p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(bm6 * p0, lo * p1, uint p2, bm6 * p3, void * * p4);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * a(char * p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(CopyableValue * p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(ushort * p0, bm6 * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static b63 * a(b63 * p0, int p1, char * p2, atj * p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * px(d1u * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int qb(CopyableValue * p0, [MarshalAs(UnmanagedType.U2)] char p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static CopyableValue * a(CopyableValue * p0, CopyableValue * p1, int p2);

	/// <summary>
	/// SetStringValue writes through this with 0u and 1u as the two uint arguments and a byte count
	/// that includes the terminator.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, char * p1, uint p2, uint p3, byte * p4, uint p5);

	/// <summary>
	/// RemoveCurrent shrinks the element buffer through this and InsertAtCursor grows it, both
	/// passing -1 as the last argument.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(az3 * p0, int p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, uint p1, char * p2, uint * p3, uint * p4, char * p5, uint * p6, eft * p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(atj * p0, int p1, int p2, char * p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, char * p1, uint p2, char * p3, uint p4, uint p5, atj * p6, cl6 * * p7, uint * p8);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static sbyte * c(g49 * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static sbyte * b(g49 * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(g49 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(g49 * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ev5 * b(ev5 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ev5 * a(ev5 * p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(ev5 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(ev5 * p0, sbyte * p1, int p2);

	/// <summary>
	/// pq passes the destination buffer first and the element list second.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void b(az3 * p0, az3 * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(g3e * p0, int p1, int p2);

	/// <summary>
	/// CheckedCopy switches on the int this returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, uint p1, void * p2, uint p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(gna * p0, int p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static char * py(char * p0, char * p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(char * p0, uint * p1);

	/// <summary>
	/// RemoveCurrent and InsertAtCursor move bytes with this; in both, the source and destination
	/// ranges lie in the same buffer and can overlap.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(void * p0, void * p1, uint p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static sbyte * qc(g49 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, uint p1, void * p2, uint p3, void * p4, uint p5, uint * p6, dds * p7);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void pw(uint p0);

	/// <summary>
	/// StartService treats a 0 return from this as failure and then reads the error from k().
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(ServiceHandle * p0, uint p1, char * * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, dds * p1, uint * p2, int p3);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(char * p0, uint p1, uint p2, atj * p3, uint p4, uint p5, void * p6);

	/// <summary>
	/// StartService opens the service by name through this, with the same access value that
	/// CreateService passes.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ServiceHandle * a(ServiceHandle * p0, char * p1, uint p2);

	/// <summary>
	/// InstallService calls pz with two null names.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ServiceHandle * pz(char * p0, char * p1, uint p2);

	/// <summary>
	/// Each service method passes the non-null handle it obtained itself to this when it is done
	/// with it.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(ServiceHandle * p0);

	/// <summary>
	/// CreateService calls this with the service name in both name positions, the binary path, and
	/// null for the five trailing pointers.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ServiceHandle * a(ServiceHandle * p0, char * p1, char * p2, uint p3, uint p4, uint p5, uint p6, char * p7, char * p8, uint * p9, char * p10, char * p11, char * p12);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(az3 * p0, az3 * p1);

	/// <summary>
	/// SerializeValues compares this uint with the byte count it asked for and stops on a short
	/// result.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(Archive * p0, void * p1, uint p2);

	/// <summary>
	/// SerializeValues uses qd when bit 0 of archive-&gt;p6 is clear; it returns nothing, so there
	/// is no result to check.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void qd(Archive * p0, void * p1, uint p2);

	/// <summary>
	/// Serialize reads the element count with a(Archive*) when bit 0 of p6 is set and hands it over
	/// with a(Archive*, uint) when it is clear.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(Archive * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(Archive * p0, uint p1);

	/// <summary>
	/// SerializeValues calls this with 3 and null when a chunk comes back short.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(int p0, char * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static double a(double p0);

	/// <summary>
	/// ReadText passes the raw data and its byte length with a null third argument, and takes the
	/// char path when this returns nonzero.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(void * p0, int p1, int * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static b6 * a(b6 * p0, int p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(b6 * p0);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static int b(ebr * p0, uint p1, void * p2);

	/// <summary>
	/// b(flt*) stores h() in p0 and g() in p1, then calls b(ebr*, uint, void*) with 1u when p0 is
	/// nonzero; a(flt*) later calls it with 0u under the same test.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int h();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static ebr * g();

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static int a(ebr * p0, uint p1, void * p2);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern unsafe static void * f();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void a(int p0);

	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public extern static void e();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void qa(uint p0);

	/// <summary>
	/// c(aws*) reports a failed start through this with the phase message read from the handle and
	/// the exception, or null for a throw of something not derived from Exception.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(string p0, Exception p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(string p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void d();

	/// <summary>
	/// CleanUpAfterFailedStart passes the start failure together with the exception its own cleanup
	/// raised.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(Exception p0, Exception p1);

	/// <summary>
	/// e(aws*) registers OnDomainUnload through this.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(EventHandler p0);

	/// <summary>
	/// l(void*) calls c() when lh is set.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void c();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(bji * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void b();

	/// <summary>
	/// Both delegate-buffer allocators pass their 128-byte AllocHGlobal block through this and
	/// store the pointer it returns.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * b(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a(void * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void * a();

	internal static int bc()
	{
		return 0;
	}

	internal static unsafe void a(d0x * owner, Archive * archive)
	{
	}

	internal static unsafe void o(void * pointer)
	{
		// Forwards the pointer unchanged to the cdecl k(void*) declared above.
		k(pointer);
	}

	internal static unsafe void a(d0x * owner)
	{
	}

	internal static unsafe void a(d0x * owner, en9 * item)
	{
	}

	internal static unsafe int a(g3e * buffer, ushort value)
	{
		// p2 is read before the call and returned, so the caller gets the position that was passed
		// along with value, even if the call changes p2.
		int result = buffer->p2;
		a(buffer, result, value);
		return result;
	}

	internal static unsafe void a(gqz * timer, rp * item)
	{
	}

	internal static unsafe void e(gqz * timer)
	{
		// e and d differ only in the flag they pass with timer->p8: 0 here, 1 in d.
		a(timer->p8, 0);
	}

	internal static unsafe void d(gqz * timer)
	{
		a(timer->p8, 1);
	}

	internal static unsafe beh * a7()
	{
		return m();
	}

	internal static unsafe void m(f2a * machine)
	{
		// The f2a methods below work in pairs per id passed with p8: a call with a number (id 1
		// with 25, 2 with 12000, 3 with 4000, 4 with 5000, 5 with 1000) and a two-argument call
		// with the id alone. m makes the numeric call for id 1.
		a(machine->p8, 1u, 25u, 0);
	}

	internal static unsafe void l(f2a * machine)
	{
		// l makes the two-argument call for id 1, the partner of m.
		a(machine->p8, 1u);
	}

	internal static unsafe void k(f2a * machine)
	{
		// The same numeric call for id 2 that case 4 of a(f2a*, uint) repeats.
		a(machine->p8, 2u, 12000u, 0);
	}

	internal static unsafe void j(f2a * machine)
	{
		// Id 3 is passed before id 2, in that order.
		a(machine->p8, 3u);
		a(machine->p8, 2u);
	}

	internal static unsafe void i(f2a * machine)
	{
		a(machine->p8, 3u, 4000u, 0);
	}

	internal static unsafe void h(f2a * machine)
	{
		a(machine->p8, 4u, 5000u, 0);
	}

	internal static unsafe void g(f2a * machine)
	{
		// g is the two-argument partner of h for id 4.
		a(machine->p8, 4u);
	}

	internal static unsafe void f(f2a * machine)
	{
		a(machine->p8, 5u, 1000u, 0);
	}

	internal static unsafe void e(f2a * machine)
	{
		// Besides the id 5 call, e clears machine->p28, which none of the other two-argument
		// methods do.
		a(machine->p8, 5u);
		machine->p28 = 0;
	}

	internal static unsafe void a(f2a * machine, uint state)
	{
		// Subtracting 1 makes states 1 to 5 land on cases 0 to 4; state 0 wraps to uint.MaxValue
		// and, like any state above 5, matches no case, so only the b call at the end runs.
		switch (state - 1u)
		{
		case 0u:
			a(machine->p8, 1u);
			d(machine);
			break;
		case 1u:
			d(machine);
			break;
		case 2u:
			a(machine->p8, 3u);
			c(machine);
			break;
		// State 4 makes the two-argument call for id 4 and then repeats the numeric calls that m
		// and k make, for ids 1 and 2 with 25 and 12000.
		case 3u:
			a(machine->p8, 4u);
			a(machine->p8, 1u, 25u, 0);
			a(machine->p8, 2u, 12000u, 0);
			break;
		case 4u:
			pa(machine);
			break;
		}
		// Runs after every state, including ones that match no case; the cast reads the start of
		// the f2a as a gqz.
		b((gqz*)machine);
	}

	internal static unsafe dw8 b(f2a * machine, int step)
	{
		// Steps 1 to 9 map to step plus 2, so 3 to 11, and any other step, 0 or negative included,
		// keeps the default 1. Example: step 4 gives step - 1 = 3, case 3, result 6.
		dw8 result = (dw8)1;
		switch (step - 1)
		{
		case 0:
			result = (dw8)3;
			break;
		case 1:
			result = (dw8)4;
			break;
		case 2:
			result = (dw8)5;
			break;
		case 3:
			result = (dw8)6;
			break;
		case 4:
			result = (dw8)7;
			break;
		case 5:
			result = (dw8)8;
			break;
		case 6:
			result = (dw8)9;
			break;
		case 7:
			result = (dw8)10;
			break;
		case 8:
			result = (dw8)11;
			break;
		}
		return result;
	}

	internal static unsafe dvx * a(gqz * timer)
	{
		dvx* result;
		// A null timer gives null instead of a dereference, so callers can pass an unset timer.
		if (timer == null)
		{
			result = null;
		}
		else
		{
			result = timer->p8;
		}
		return result;
	}

	internal static unsafe void a4()
	{
		// a4 and a3 both act on d9->p1; a4 passes uint.MaxValue, the largest uint, as the second
		// argument.
		a(d9->p1, uint.MaxValue);
	}

	internal static unsafe void a3()
	{
		h(d9->p1);
	}

	internal static unsafe void a(char * text, int length, char * output)
	{
	}

	internal static unsafe void a(f8v * list)
	{
		// The cast reads the start of the f8v as an ah, so the call sees the same memory under the
		// other type; a(yf*) below does the same.
		a((ah*)list);
	}

	internal static unsafe void a(yf * list)
	{
		a((ah*)list);
	}

	internal static unsafe int a(void * left, void * right)
	{
		// Reads the first four bytes at each pointer as an unsigned number and returns 0, -1 or 1,
		// the shape of a C comparison callback. Comparing instead of subtracting avoids overflow:
		// left 1 and right 4294967295 give -1, where an int subtraction would give 2.
		uint num = *(uint*)left;
		uint num2 = *(uint*)right;
		if (num == num2)
		{
			return 0;
		}
		// num3 starts at -1 for left below right and is negated to 1 otherwise; equal values have
		// already returned 0. Example: left 7, right 3 gives 1.
		int num3 = -1;
		if (num >= num2)
		{
			num3 = -num3;
		}
		return num3;
	}

	internal static unsafe void ReleaseHandle(g6h * handle)
	{
		// p1 holds the handle as an integer and is cast to a pointer for pe; zero means no handle.
		uint num = (uint)handle->p1;
		if (num != 0u)
		{
			pe((void*)num, null);
			// Zeroing p1 after the call makes a second ReleaseHandle do nothing and makes
			// HasHandle report 0.
			handle->p1 = 0;
		}
	}

	internal static unsafe int HasHandle(g6h * handle)
	{
		int result;
		// Returns 1 for any nonzero p1 and 0 otherwise, so callers can test it as an int.
		if (handle->p1 == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe int c(th * thread)
	{
		int result;
		// Narrows the int from aq to 0 or 1.
		if (aq((d84*)thread) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe uint b(th * thread)
	{
		// The th is read as part of a larger object: the void* sits 4 bytes before it and the bm6
		// starts 52 bytes after it.
		return a(*(void**)((byte*)thread - 4), (bm6*)((byte*)thread + 52), null, null, null);
	}

	internal unsafe static int a(th * thread)
	{
		// owner is the address 8 bytes before the th, read as a g6h whose p1 holds the handle.
		th* owner = (th*)((byte*)thread - 8);
		int num = HasHandle((g6h*)owner);
		// With no handle on entry, c(owner) must return nonzero before s is called; a 0 from it
		// ends the call with 0.
		if (num == 0 && c((g6h*)owner) == 0)
		{
			return 0;
		}
		int result = s((d84*)thread);
		// When the handle was absent on entry, ReleaseHandle runs after s, so whatever handle p1
		// holds by then is released and the owner ends as it started; a handle present on entry is
		// left in place.
		if (num == 0)
		{
			ReleaseHandle((g6h*)owner);
		}
		return result;
	}

	internal static byte ChannelFromSpec(ushort channelSpec)
	{
		// 768 keeps two bits of the high byte; the low byte is a number that is adjusted according
		// to which of those bits are set.
		ushort num = (ushort)(channelSpec & 768);
		if (num == 768)
		{
			// Both bits set: the low byte is returned as is. Example: 0x0306 gives 6.
			return (byte)channelSpec;
		}
		byte b;
		// Only the 512 bit set: 2 is added, except that a low byte of 222 or more gives 0.
		// Example: 0x0205 gives 7, and 0x02DE, low byte 222, gives 0.
		if (num == 512)
		{
			byte b2 = (byte)channelSpec;
			int num2;
			if (b2 < 222)
			{
				num2 = b2 + 2;
			}
			else
			{
				num2 = 0;
			}
			b = (byte)num2;
		}
		else
		{
			// The 256 bit alone, or neither bit: 2 is subtracted, and a low byte of 2 or less
			// gives 0. Example: 0x0105 gives 3 and 0x0002 gives 0.
			byte b3 = (byte)channelSpec;
			int num3;
			if (b3 > 2)
			{
				num3 = b3 - 2;
			}
			else
			{
				num3 = 0;
			}
			b = (byte)num3;
		}
		return b;
	}

	internal static unsafe uint c(frt * key)
	{
		// A p5 of 0 counts as unset and falls back to hi.
		uint p = key->p5;
		uint result;
		if (p != 0u)
		{
			result = p;
		}
		else
		{
			result = hi;
		}
		return result;
	}

	internal static unsafe uint SplitPathComponent(char * path, char ** remainder, char * component, uint * componentLength)
	{
		// remainder is set to path first, so after the size failure below the caller still sees
		// the whole input as unconsumed.
		char* ptr = path;
		*remainder = path;
		// Scans for the first backslash or the terminator; a path that starts with a backslash
		// stops at once and gives an empty component.
		if (*(ushort*)path != 0)
		{
			ushort num = *(ushort*)path;
			while (num != 92)
			{
				ptr++;
				num = *(ushort*)ptr;
				if (num == 0)
				{
					break;
				}
			}
		}
		// Needed size in chars, counting the terminator. Example: for Software\Foo the scan stops
		// at index 8, so 9 chars are needed.
		uint num2 = (uint)((ptr - path) + 1);
		if (num2 > *componentLength)
		{
			*componentLength = num2;
			// When the buffer is too small, the needed size is written back and 234 is returned
			// with nothing copied, so the caller can grow the buffer and call again.
			return 234u;
		}
		// Copies the chars before the separator; for an empty component the loop is skipped and
		// only the terminator is written.
		int num3 = 0;
		if (path < ptr)
		{
			char* ptr2 = path;
			do
			{
				component[num3] = *ptr2;
				num3++;
				ptr2++;
			}
			while (ptr2 < ptr);
		}
		// componentLength then becomes the copied count plus the terminator, 9 for Software.
		component[num3] = '\0';
		*componentLength = (uint)(num3 + 1);
		// The separator is skipped so the remainder starts at the next component, Foo in the
		// example. At the end of the string the remainder points at the terminator, and a call on
		// that returns an empty component with 0.
		if (*(ushort*)ptr != 0)
		{
			ptr++;
		}
		*remainder = ptr;
		return 0u;
	}

	internal static unsafe void a(frt * key)
	{
		// p3 goes to g and p2 to a(uint), each only when nonzero and p3 first; both fields end up
		// 0.
		uint p = key->p3;
		if (p != 0u)
		{
			g((void*)p);
			key->p3 = 0;
		}
		uint p2 = key->p2;
		if (p2 != 0u)
		{
			// The result of a(p2) is kept in p1 as an int.
			key->p1 = (int)a(p2);
		}
		// p2 is cleared even when it was already 0.
		key->p2 = 0;
	}

	internal static unsafe void SetStringValue(frt * key, cl6 * parent, char * name, CopyableValue * value)
	{
		// b gives the length in chars; the byte count doubles it and adds 2 for the terminator,
		// since each char takes two bytes. Example: 5 chars give 12 bytes.
		int num = b((d1u*)value);
		key->p1 = a(parent, name, 0u, 1u, (byte*)c((d1u*)value), (uint)(num * 2 + 2));
	}

	internal static unsafe void c(void * first, void * second)
	{
	}

	internal static unsafe void CheckedCopy(void * destination, uint destinationSize, void * source, uint count)
	{
		// 0 and 80 count as success; 12 calls r() and then l() twice, 22 and 34 call l() twice,
		// and any other code calls l() once.
		switch (a(destination, destinationSize, source, count))
		{
		case 0:
		case 80:
			break;
		case 12:
			r();
			l();
			l();
			break;
		case 22:
		case 34:
			l();
			l();
			break;
		default:
			l();
			break;
		}
	}

	internal static int RssiToPercent(int rssi)
	{
		int num;
		// Clamps rssi into -95 to -40: num applies the lower bound and num3 the upper one.
		if (rssi > -95)
		{
			num = rssi;
		}
		else
		{
			num = -95;
		}
		int num3;
		if (rssi < -40)
		{
			num3 = num;
		}
		else
		{
			num3 = -40;
		}
		// Maps the clamped value linearly onto 0 to 100 and truncates. Example: -67 gives 28 / 55
		// * 100 = 50.9, so 50; -100 gives 0 and -30 gives 100.
		return (int)((double)(num3 + 95) / 55.0 * 100.0);
	}

	/// <summary>
	/// Same mapping as RssiToPercent, so a change to one needs the same change to the other.
	/// </summary>
	internal static int RssiToQuality(int rssi)
	{
		int num;
		if (rssi > -95)
		{
			num = rssi;
		}
		else
		{
			num = -95;
		}
		int num3;
		if (rssi < -40)
		{
			num3 = num;
		}
		else
		{
			num3 = -40;
		}
		// Example: -80 gives 15 / 55 * 100 = 27.27, so 27.
		return (int)((double)(num3 + 95) / 55.0 * 100.0);
	}

	internal unsafe static uint v(d84 * item)
	{
		return 0u;
	}

	internal unsafe static int t(d84 * item)
	{
		int result;
		// Turns the result of a(item->p1) into 1 when nonzero and 0 when zero.
		if (a(item->p1) != 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal unsafe static void SetAtGrow(fru * array, int index, e6d * item)
	{
		// A negative index leads to l() before any resize or write.
		if (index < 0)
		{
			l();
		}
		// An index at or past the count p2 grows the array to index + 1 elements, with -1 as the
		// last resize argument.
		if (index >= array->p2)
		{
			a(array, index + 1, -1);
		}
		// Elements are 100 bytes apart, so index 3 sits at byte 300 of p1; the cpu overload below
		// uses 36 instead.
		e6d* ptr = (e6d*)((byte*)array->p1 + index * 100);
		a(ptr, item);
	}

	internal static unsafe void SetAtGrow(cpu * array, int index, fjr * item)
	{
		if (index < 0)
		{
			l();
		}
		if (index >= array->p2)
		{
			a(array, index + 1, -1);
		}
		// With the 36-byte stride, index 3 sits at byte 108.
		fjr* ptr = (fjr*)((byte*)array->p1 + index * 36);
		a(ptr, item);
	}

	internal unsafe static uint c(cx0 * wrapper, CopyableValue * value)
	{
		// The four cx0 overloads forward value, plus first and second in the last one, to the
		// object in wrapper->p1 and return its result, narrowed to int in a(cx0*, CopyableValue*).
		return b(wrapper->p1, value);
	}

	internal unsafe static int b(cx0 * wrapper, CopyableValue * value)
	{
		return c(wrapper->p1, value);
	}

	internal unsafe static int a(cx0 * wrapper, CopyableValue * value)
	{
		return (int)a(wrapper->p1, value);
	}

	internal unsafe static int a(cx0 * wrapper, CopyableValue * value, ushort first, ushort second)
	{
		return a(wrapper->p1, value, first, second);
	}

	internal static unsafe uint InstallService(ServiceInstaller * installer, char * serviceName, char * binaryPath)
	{
		uint result = 0u;
		// Calls pz with two null names and the access value 983103u.
		ServiceHandle* ptr = pz(null, null, 983103u);
		if (ptr == null)
		{
			// With no manager handle, the result is the code from k().
			result = k();
		}
		else
		{
			// StartService is called even when CreateService fails, and both return codes are
			// discarded, so 0 is returned whenever the manager handle was obtained.
			CreateService(installer, ptr, serviceName, binaryPath);
			StartService(installer, ptr, serviceName);
			// The manager handle is passed to a(ServiceHandle*) after both steps.
			a(ptr);
		}
		return result;
	}

	internal static unsafe uint CreateService(ServiceInstaller * installer, ServiceHandle * manager, char * serviceName, char * binaryPath)
	{
		int num = 0;
		// The service name fills both name arguments, and the pointer arguments after the binary
		// path are null.
		ServiceHandle* ptr = a(manager, serviceName, serviceName, 983551u, 1u, 3u, 1u, binaryPath, null, null, null, null, null);
		if (ptr == null)
		{
			// A null handle means failure and k() supplies the code returned. On success the new
			// handle is released at once; StartService opens the service again by name.
			num = (int)k();
		}
		else
		{
			a(ptr);
		}
		return (uint)num;
	}

	internal static unsafe uint StartService(ServiceInstaller * installer, ServiceHandle * manager, char * serviceName)
	{
		uint result = 0u;
		// Opens the service by name, so this step does not depend on CreateService having
		// succeeded.
		ServiceHandle* ptr = a(manager, serviceName, 983551u);
		if (ptr != null)
		{
			// The start call gets 0u and null; a 0 return reads the error code from k() before the
			// handle is released.
			if (a(ptr, 0u, (char**)null) == 0)
			{
				result = k();
			}
			a(ptr);
		}
		else
		{
			// A failure to open gives the code from k().
			result = k();
		}
		return result;
	}

	internal static unsafe void l(ElementList * elements)
	{
		a((az3*)elements);
	}

	internal unsafe static void Copy(ei9 * target, ei9 * source)
	{
		// Copying an array onto itself is skipped entirely.
		if (target != source)
		{
			// The target is resized to the source count first, and its buffer pointer is read only
			// afterwards, so the copy lands in the resized storage.
			a(target, source->p2, -1);
			int num = source->p2;
			uint* ptr = (uint*)source->p1;
			uint* ptr2 = (uint*)target->p1;
			if (num == 0)
			{
				return;
			}
			// A non-empty copy with either buffer null calls l().
			if (ptr2 == null || ptr == null)
			{
				l();
			}
			// Copies one uint per step; a count of 3 moves 12 bytes.
			do
			{
				num--;
				*ptr2 = *ptr;
				ptr2++;
				ptr++;
			}
			while (num != 0);
		}
	}

	internal static unsafe void Serialize(ei9 * items, Archive * archive)
	{
		// Bit 0 of archive->p6 picks the direction: when set, the count is read from the archive
		// and the array resized to it; when clear, the array's count is given to the archive.
		// Either way the values then go through SerializeValues, so the count comes first.
		if ((archive->p6 & 1) != 0)
		{
			uint num = a(archive);
			a(items, (int)num, -1);
		}
		else
		{
			a(archive, (uint)items->p2);
		}
		SerializeValues(archive, (uint*)items->p1, items->p2);
	}

	internal static unsafe void SerializeValues(Archive * archive, uint * values, int count)
	{
		// A nonzero count with a null buffer calls l() before any transfer.
		if (count != 0 && values == null)
		{
			l();
		}
		// Both branches move the values in chunks of at most 536870911 uints, so a chunk's byte
		// count, 4 times that, is at most 2147483644 and fits the uint length argument. Example:
		// 600000000 values go as 536870911 and then 63129089.
		if ((archive->p6 & 1) != 0)
		{
			if ((uint)count > 0u)
			{
				uint num = (uint)count;
				void* ptr = (void*)values;
				do
				{
					uint num3;
					if (num < 536870911u)
					{
						num3 = num;
					}
					else
					{
						num3 = 536870911u;
					}
					uint num4 = num3 << 2;
					// A short transfer is reported through a(3, null) and ends the method without
					// moving the remaining chunks.
					if (a(archive, ptr, num4) != num4)
					{
						a(3, (char*)null);
						return;
					}
					num -= num3;
					ptr = (void*)((byte*)ptr + num4);
				}
				while (num > 0u);
			}
			return;
		}
		if ((uint)count == 0u)
		{
			return;
		}
		uint num5 = (uint)count;
		void* ptr2 = (void*)values;
		do
		{
			uint num7;
			if (num5 < 536870911u)
			{
				num7 = num5;
			}
			else
			{
				num7 = 536870911u;
			}
			// The other direction uses qd and has no length check.
			qd(archive, ptr2, num7 << 2);
			num5 -= num7;
			ptr2 = (void*)((byte*)ptr2 + (num7 << 2));
		}
		while (num5 > 0u);
	}

	internal static unsafe void ReadText(fjr * entry, int length, byte * data, CopyableValue * text)
	{
		// text is passed to ps before the length is checked.
		ps((d1u*)text);
		if (length > 0)
		{
			// A nonzero result from a(data, length, null) sends the bytes down the char path with
			// the length halved, so 10 bytes give 5 chars; otherwise ConvertBytes takes them with
			// their byte length.
			if (a((void*)data, length, null) != 0)
			{
				a((char*)data, length >> 1, text);
			}
			else
			{
				ConvertBytes(data, length, text);
			}
		}
	}

	/// <summary>
	/// -1 places the cursor before the first element. GetCurrentBody, RemoveCurrent and
	/// InsertAtCursor all treat that as having no current element.
	/// </summary>
	internal static unsafe void ResetCursor(ElementList * elements)
	{
		elements->p5 = -1;
	}

	internal static unsafe byte * GetCurrentBody(ElementList * elements)
	{
		int p = elements->p5;
		// The cursor is a byte offset into p1 and must leave room for the two-byte header and at
		// least one more byte, so in a 20-byte buffer offsets 0 to 17 qualify.
		if (p >= 0 && p < elements->p2 - 2)
		{
			cnj* ptr = (cnj*)((byte*)elements->p1 + p);
			// Byte 1 of the header is the length byte, and a value below 4 gives null. Example:
			// cursor 5 with a length byte of 7 returns p1 + 7, the first byte after the header.
			if (*((byte*)ptr + 1) >= 4u)
			{
				return (byte*)ptr + 2;
			}
		}
		return null;
	}

	internal static unsafe int FindNext(ElementList * elements, byte id)
	{
		// The cursor on entry is saved and restored when no match is found, so a failed search
		// leaves the position unchanged.
		int p = elements->p5;
		// k(elements) runs before the first i(elements) test, and the loop goes on while k returns
		// nonzero; the first element with a matching id returns 1 with the cursor left on it.
		if (k(elements) != 0)
		{
			do
			{
				if (i(elements) == id)
				{
					return 1;
				}
			}
			while (k(elements) != 0);
		}
		elements->p5 = p;
		return 0;
	}

	/// <summary>
	/// Same search, but the body must also begin with the three oui bytes followed by type. An
	/// element whose body is shorter than 4 bytes never matches, because GetCurrentBody returns null
	/// for it.
	/// </summary>
	internal static unsafe int FindNextVendor(ElementList * elements, byte id, byte * oui, byte type)
	{
		int p = elements->p5;
		if (k(elements) != 0)
		{
			do
			{
				if (i(elements) == id)
				{
					byte* ptr = GetCurrentBody(elements);
					// The body's first three bytes are compared with oui and its fourth with type.
					if (ptr != null && ptr[0] == oui[0] && ptr[1] == oui[1] && ptr[2] == oui[2] && ptr[3] == type)
					{
						return 1;
					}
				}
			}
			while (k(elements) != 0);
		}
		// A miss restores the cursor saved on entry, as in FindNext.
		elements->p5 = p;
		return 0;
	}

	/// <summary>
	/// Removes the element at the cursor and returns its size in bytes, which is its length byte
	/// plus the 2 header bytes. The cursor offset is unchanged and now sits on the element that
	/// followed, or at the end when the last one is removed. Example: in a 30-byte buffer, an
	/// element at offset 10 with a length byte of 4 gives a result of 6. The 14 bytes from offset
	/// 16 move down to 10 and the buffer shrinks to 24.
	/// </summary>
	internal unsafe static uint RemoveCurrent(ElementList * elements)
	{
		int result = 0;
		byte* ptr = (byte*)elements->p1;
		int num = elements->p2;
		int num2 = elements->p5;
		// The same bounds as in GetCurrentBody apply; a cursor of -1 or too near the end returns
		// 0.
		if (num2 >= 0 && num2 < num - 2)
		{
			cnj* ptr2 = (cnj*)(ptr + num2);
			result = *((byte*)ptr2 + 1) + 2;
			byte* ptr3 = (byte*)ptr2 + result;
			int num3 = (int)(num - (ptr3 - ptr));
			// When the element runs past the end of the buffer, nothing is removed and 0 is
			// returned. The last element has no bytes after it and is removed by the shrink alone.
			if (num3 >= 0)
			{
				// The tail moves down over the removed element before the resize, while the tail
				// bytes are still inside the buffer; the ranges overlap when the tail is longer
				// than the element.
				a((void*)ptr2, (void*)ptr3, (uint)num3);
				a((az3*)elements, num - result, -1);
			}
			else
			{
				result = 0;
			}
		}
		return (uint)result;
	}

	internal static unsafe void InsertAtCursor(ElementList * elements, az3 * insert)
	{
		int p = elements->p2;
		int p2 = elements->p5;
		// Unlike the other cursor methods, a cursor equal to the length p2 is accepted, which
		// inserts at the end.
		if (p2 >= 0 && p2 <= p)
		{
			// num is the count of bytes at and after the cursor, which have to move up.
			int num = p - p2;
			// The buffer grows first and p1 is read again afterwards, so the moves use the grown
			// storage.
			a((az3*)elements, insert->p2 + p, -1);
			byte* p3 = (byte*)elements->p1;
			int p4 = elements->p5;
			// The tail moves up by the insert length, then the insert bytes fill the gap. Example:
			// length 10, cursor 4, 3 bytes inserted: bytes 4 to 9 move to 7 to 12, the buffer
			// holds 13 bytes, and the insert fills 4 to 6 with the cursor on its first byte.
			a((void*)(insert->p2 + p4 + (nint)p3), (void*)(p4 + (nint)p3), (uint)num);
			a((void*)(elements->p5 + (nint)p3), (void*)insert->p1, (uint)insert->p2);
		}
	}

	internal static unsafe int a(ElementList * elements)
	{
		// A zero p6 returns 0 and leaves p7 untouched.
		if (elements->p6 == 0)
		{
			return 0;
		}
		dcc* p = (dcc*)((byte*)elements->p1 + elements->p5);
		// Reads byte 7 of the structure at p1 + p5; a nonzero byte stores the address 8 bytes past
		// that structure in p7, cast to int, and a zero byte stores 0.
		if (*((byte*)p + 7) != 0)
		{
			elements->p7 = (int)((nint)p + 8);
		}
		else
		{
			elements->p7 = 0;
		}
		// Any nonzero p6 returns 1, whether or not p7 got an address.
		return 1;
	}

	internal unsafe static void pq(ElementList * elements, az3 * buffer)
	{
		b(buffer, (az3*)elements);
	}

	internal static unsafe f35 * Assign(f35 * target, f35 * source)
	{
		// Self-assignment does nothing; otherwise p1 is copied directly and the CopyableValue at
		// offset 8 goes through its own copy call. The target is returned so calls can chain.
		if (target != source)
		{
			target->p1 = source->p1;
			a((CopyableValue*)((byte*)target + 8), (CopyableValue*)((byte*)source + 8));
		}
		return target;
	}

	internal static unsafe void ConvertBytes(byte* text, int length, CopyableValue * result)
	{
		// result is passed to ps first, so a length of 0 or less still goes through it before
		// returning.
		ps((d1u*)result);
		if (length > 0)
		{
			// Space for length + 1 chars is taken so the terminator fits after length converted
			// chars.
			char* ptr = px((d1u*)result, length + 1);
			a(0u, 0u, (sbyte*)text, length, ptr, length);
			// The terminator is written at index length before b(result, -1) is called.
			ptr[length] = '\0';
			b((d1u*)result, -1);
		}
	}

	internal static unsafe flt * b(flt * scope)
	{
		// p0 is zeroed, then set from h(); the b call with 1u runs only when that is nonzero, and
		// a(flt*) issues the matching call with 0u under the same test, so the two stay paired.
		scope->p0 = 0;
		scope->p0 = h();
		ebr* ptr = g();
		scope->p1 = ptr;
		if (scope->p0 != 0)
		{
			b(ptr, 1u, null);
		}
		return scope;
	}

	internal unsafe static void a(flt * scope)
	{
		if (scope->p0 != 0)
		{
			b(scope->p1, 0u, null);
		}
	}

	internal static unsafe cja * a(cja * scope)
	{
		a(0, 1u, 0);
		return scope;
	}

	internal static unsafe void av()
	{
		// av makes the call with 1u and registers au, which repeats it with 0u.
		a(0, 1u, 0);
		a((delegate*<void>)(&au));
	}

	internal static unsafe void au()
	{
		a(0, 0u, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool at()
	{
		// False only when l1 is uint.MaxValue and l7 is 0 or 1; any other l7, uint.MaxValue
		// included, or any other l1 gives true.
		return l7 == uint.MaxValue || l1 != uint.MaxValue || (l7 != 1u && l7 != 0u);
	}

	internal static unsafe int KeepAliveObject(void * pointer)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool aq()
	{
		// True when @as() holds and lb is false, or when ar() holds with ld false and l4 at 0.
		// After l(void*) has run, lb and ld are false, so the result then rests on @as(), ar() and
		// l4.
		return (@as() && !lb) || (ar() && !ld && l4 == 0);
	}

	internal static void ResetK3()
	{
		// Each Reset method sets one static back to 0 or false and does nothing else.
		k3 = 0;
	}

	internal static void ResetShutdownFlag()
	{
		ShutdownFlag = 0;
	}

	internal static void ResetConfigLoaded()
	{
		ConfigLoaded = false;
	}

	internal static void ResetK6()
	{
		k6 = 0;
	}

	internal static void ResetK1()
	{
		k1 = 0;
	}

	internal static void ResetK9()
	{
		k9 = 0;
	}

	internal static void ResetKw()
	{
		kw = 0;
	}

	internal unsafe static void i(aws* initializer)
	{
		// The handle's message is set before the step runs, so a failure reported through
		// GetHandleTarget names this step.
		SetHandleTarget((gi1*)initializer, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ap();
	}

	[DebuggerStepThrough()]
	internal unsafe static void e(aws* initializer)
	{
		// Same pattern: the message is set, then OnDomainUnload is registered.
		SetHandleTarget((gi1*)initializer, "The C++ module failed to load during registration for the unload events.\n");
		a(new EventHandler(OnDomainUnload));
	}

	internal static void ah()
	{
		// CleanUpAfterFailedStart reaches t() through ah.
		t();
	}

	internal static unsafe int l(void * pointer)
	{
		// lb and ld are cleared around w(); c() runs and l4 is zeroed only when lh was set, and lh
		// is then cleared, so a second call skips that block.
		w();
		lb = false;
		if (lh)
		{
			c();
			l4 = 0;
			lh = false;
		}
		ld = false;
		return 0;
	}

	/// <summary>
	/// PrePrepareMethod has the runtime prepare this handler ahead of time, in line with the
	/// reliability contract, so it is ready to run when the unload event fires.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod()]
	internal static void OnDomainUnload(object sender, EventArgs args)
	{
		// Only the first caller that finds k3 nonzero does this work, because of
		// Interlocked.Exchange; later events are ignored. t always runs, and ag runs only for the
		// caller whose decrement takes StartCount to zero.
		if (k3 != 0 && Interlocked.Exchange(ref ShutdownFlag, 1) == 0)
		{
			// The decrement matches the increment in c(aws*), and its result is taken before t
			// runs.
			bool flag = Interlocked.Decrement(ref StartCount) == 0;
			t();
			if (flag)
			{
				ag();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough()]
	internal unsafe static void CleanUpAfterFailedStart(aws* initializer, Exception error)
	{
		try
		{
			// Undoes the StartCount increment made in c(aws*); t runs through ah, and ag runs when
			// this call brought the count to 0.
			bool flag = Interlocked.Decrement(ref StartCount) == 0;
			ah();
			if (flag)
			{
				ag();
			}
		}
		catch (Exception ex)
		{
			// An exception from the cleanup is reported together with the start failure; a throw
			// of something not derived from Exception is reported with null as the second
			// argument.
			a(error, ex);
		}
		catch
		{
			a(error, (Exception)null);
		}
	}

	/// <summary>
	/// Module start-up step. The message is set first so that any failure report names this phase.
	/// StartCount is counted only once the finally of the empty try has run, and flag records that,
	/// so the catch undoes the count only if it was really taken.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough()]
	internal unsafe static void c(aws* initializer)
	{
		bool flag = false;
		// PrepareConstrainedRegions before each try lets the runtime prepare the catch and finally
		// blocks ahead of time.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((gi1*)initializer, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The runtime does not abort a thread inside a finally block, so the increment and
				// flag = true happen together or not at all.
				Interlocked.Increment(ref StartCount);
				flag = true;
			}
			// The rest of start-up runs through d(initializer) after the count is taken, so a
			// throw from it reaches the catch with flag set.
			d(initializer);
		}
		catch (Exception ex)
		{
			// A counted failure is first unwound through CleanUpAfterFailedStart(initializer, ex).
			// It is then reported with the phase message held by the handle.
			if (flag)
			{
				CleanUpAfterFailedStart(initializer, ex);
			}
			a(GetHandleTarget((gi1*)initializer), ex);
		}
		catch
		{
			// Handles a throw of an object not derived from Exception the same way, with null in
			// place of the exception.
			if (flag)
			{
				CleanUpAfterFailedStart(initializer, null);
			}
			a(GetHandleTarget((gi1*)initializer), (Exception)null);
		}
	}

	internal unsafe static aws* b(aws* initializer)
	{
		// b and a bracket the initializer's life: b allocates the GCHandle that SetHandleTarget
		// and GetHandleTarget use, and a frees it, so setting a message needs b to have run first
		// and a must come last.
		AllocHandle((gi1*)initializer);
		return initializer;
	}

	internal unsafe static void a(aws* initializer)
	{
		FreeHandle((gi1*)initializer);
	}

	[DebuggerStepThrough()]
	internal unsafe static gi1* AllocHandle(gi1* handle)
	{
		// The handle starts with a null target; its IntPtr form is kept as a raw pointer in p0, so
		// the struct can live in native memory.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		handle->p0 = intPtr.ToPointer();
		return handle;
	}

	[DebuggerStepThrough()]
	internal unsafe static void FreeHandle(gi1* handle)
	{
		IntPtr intPtr = new IntPtr(handle->p0);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		// p0 is nulled after Free so the freed handle value is not kept.
		handle->p0 = null;
	}

	[DebuggerStepThrough()]
	internal unsafe static gi1* SetHandleTarget(gi1* handle, string message)
	{
		IntPtr intPtr = new IntPtr(handle->p0);
		GCHandle gCHandle = (GCHandle)intPtr;
		// Replaces the target, so the handle holds only the latest phase message.
		gCHandle.Target = message;
		return handle;
	}

	internal unsafe static string GetHandleTarget(gi1* handle)
	{
		IntPtr intPtr = new IntPtr(handle->p0);
		GCHandle gCHandle = (GCHandle)intPtr;
		// The cast requires the target to be a string or null; SetHandleTarget stores strings.
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough()]
	internal unsafe static ValueType GetHandleValue()
	{
		// A null HandlePointer gives null; otherwise the pointer is turned back into a GCHandle
		// and returned boxed.
		if (HandlePointer != null)
		{
			IntPtr intPtr = new IntPtr(HandlePointer);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsHandleSet()
	{
		// TryEnterLock, ExitLock, EnsureAllocated and AllocateHandleIfNeeded all decide through
		// this test of ae().
		return ae() != null;
	}

	[DebuggerStepThrough()]
	internal static unsafe void AllocateHandleIfNeeded()
	{
		// When no handle exists, HandlePointer is cleared, a(obj) is given a fresh object and
		// RefCount restarts at 0; the increment below runs in both cases.
		if (!IsHandleSet())
		{
			object obj = new object();
			HandlePointer = null;
			a(obj);
			RefCount = 0;
		}
		RefCount++;
	}

	[DebuggerStepThrough()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		// Without a handle no lock is taken and false is returned, so ExitLock is due only after a
		// true result here; Monitor.Exit on an object the thread does not hold throws
		// SynchronizationLockException.
		if (IsHandleSet())
		{
			Monitor.Enter(ae());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result = false;
		if (IsHandleSet())
		{
			Monitor.Exit(ae());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough()]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureAllocated()
	{
		// Counts one reference even when the handle is still not set afterwards and false is
		// returned.
		AllocateHandleIfNeeded();
		return IsHandleSet();
	}

	[DebuggerStepThrough()]
	internal static void ReleaseRef()
	{
		// ad() runs only on the step from 1 to 0.
		RefCount--;
		if (RefCount == 0)
		{
			ad();
		}
	}

	[DebuggerStepThrough()]
	internal unsafe static int AllocateDelegateBufferA()
	{
		int result = 0;
		if (EnsureAllocated())
		{
			// 128 bytes from AllocHGlobal are passed through b(void*); lp and lq start at the same
			// pointer and ln records 32 slots.
			IntPtr ptr = Marshal.AllocHGlobal(128);
			lp = (delegate*<void>*)b(ptr.ToPointer());
			lq = lp;
			ln = 32u;
			// Returns 1 after allocating and 0 when EnsureAllocated fails, though EnsureAllocated
			// has counted a reference either way.
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough()]
	internal unsafe static int AllocateDelegateBufferB()
	{
		if (EnsureAllocated())
		{
			// Same layout as AllocateDelegateBufferA, for lm, lo and ll.
			IntPtr ptr = Marshal.AllocHGlobal(128);
			lm = (delegate*<void>*)b(ptr.ToPointer());
			lo = lm;
			ll = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough()]
	internal static ModuleHandle GetModuleHandle()
	{
		// The module that defines g66 is the one whose metadata tokens ResolveFunctionPointer
		// resolves.
		return typeof(g66).Module.ModuleHandle;
	}

	[DebuggerStepThrough()]
	internal unsafe static delegate*<void *> ResolveFunctionPointer(delegate*<void *> token)
	{
		// The pointer's value is taken as a method metadata token of that module, resolved to a
		// RuntimeMethodHandle and turned into the method's native entry address.
		IntPtr pointer = GetModuleHandle().ResolveMethodHandle((int)(void*)token).GetFunctionPointer();
		return (delegate*<void*>)((void*)pointer);
	}
}
