/*
 * Declares Module1's interop surface: one working import of PostMessageW, a set of static fields
 * pinned at fixed addresses, and a long run of extern entry points typed against the structs in
 * NativeTypes.cs. Inside Module1 the short name DllImport resolves to the nested attribute below,
 * because a nested type wins over a type brought in by a using directive. Only PostMessageW, which
 * spells out the full namespace, gets the platform's import. Struct and function pointers make
 * most members unsafe, so the assembly must compile with unsafe code allowed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// The native half of the original mixed assembly is not rebuilt, so its entry points are
	/// marked with an empty library and entry name, which the framework's DllImport refuses. Those
	/// marks bind to this attribute instead and stay plain metadata; the externs have no body and
	/// nothing calls them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class DllImportAttribute : Attribute
	{
		/// <summary>
		/// These are public fields because a named argument such as EntryPoint = "" must bind to a
		/// public field or writable property; the values are stored with the attribute and read by
		/// nothing here.
		/// </summary>
		public string EntryPoint;
		public bool SetLastError;
		public CallingConvention CallingConvention;

		/// <summary>
		/// Takes the positional library name that every use passes and keeps nothing, so an empty
		/// string compiles.
		/// </summary>
		public DllImportAttribute(string dllName)
		{
		}
	}

	/// <summary>
	/// PostMessageW queues the message for the window's thread and returns without waiting for it
	/// to be handled. Any buffer passed in wParam or lParam must therefore outlive this call and be
	/// freed by the reader.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	public static extern IntPtr PostMessageW(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// FixedAddressValueType keeps each of these static fields at one address for the life of the
	/// app domain, so a raw pointer taken to one stays valid; they start at zero or false.
	/// </summary>
	[FixedAddressValueType()]
	internal static uint hi;

	[FixedAddressValueType()]
	internal static uint l1;

	[FixedAddressValueType()]
	internal static uint l7;

	[FixedAddressValueType()]
	internal static uint ln;

	[FixedAddressValueType()]
	internal static bool lb;

	[FixedAddressValueType()]
	internal static bool ld;

	[FixedAddressValueType()]
	internal static bool lh;

	[FixedAddressValueType()]
	internal static int l4;

	[FixedAddressValueType()]
	internal static int StartCount;

	/// <summary>
	/// Points to a slot holding a parameterless managed function pointer; adding one to it steps by
	/// a pointer's size, 8 bytes on 64-bit. lq has the same type.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe delegate*<void> * lp;

	[FixedAddressValueType()]
	internal static unsafe delegate*<void> * lq;

	/// <summary>
	/// Points to a d84, whose one declared field is itself a pointer to dvx; d84 is also the first
	/// parameter of s and aq.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe d84 * d9;

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ad();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static object ae();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ag();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ap();

	/// <summary>
	/// MarshalAs U1 declares a one-byte bool return, the size of a C++ bool, rather than the
	/// four-byte Win32 BOOL that a bool return marshals as by default.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public extern static bool ar();

	/// <summary>
	/// The @ prefix lets the keyword as serve as a method name.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public extern static bool @as();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void t();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void w();

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void a(object p0);

	/// <summary>
	/// Cdecl has the caller pop the arguments. This a overload is picked by its (int, uint, int)
	/// arguments; the other a overloads differ by their pointer types.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void a(int p0, uint p1, int p2);

	/// <summary>
	/// ThisCall passes the first argument as the object instance, in ECX on 32-bit x86, so each
	/// ThisCall entry below leads with a pointer to the struct it acts on.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void pa(f2a * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int s(d84 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int aq(d84 * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int k(ElementList * p0);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int c(g6h * p0);

	/// <summary>
	/// fru, cpu and ei9 each declare a pointer followed by an int, and each has its own a overload
	/// taking two more ints, so the pointer type alone selects the entry.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(fru * p0, int p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(cpu * p0, int p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(ei9 * p0, int p1, int p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(char * p0, int p1, CopyableValue * p2);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static void a(dvx * p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Four ThisCall entries take a cl6 pointer and a CopyableValue pointer. b and c share the same
	/// parameters, and the two a forms differ by a uint return or by two trailing ushort arguments.
	/// </summary>
	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint b(cl6 * p0, CopyableValue * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int c(cl6 * p0, CopyableValue * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static uint a(cl6 * p0, CopyableValue * p1);

	[DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[SuppressUnmanagedCodeSecurity()]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern unsafe static int a(cl6 * p0, CopyableValue * p1, ushort p2, ushort p3);
}
