/*
 * Gives Module1's extern signatures and pointer fields their struct types. Most declare no fields
 * at all; the rest declare a few pointers and ints whose order fixes their offsets. Each carries
 * NativeCppClass, which marks a value type as an unmanaged C++ type, and sequential layout, which
 * keeps fields in declaration order with natural alignment. A struct with no fields still has a
 * size of one byte, so pointer arithmetic on any empty one steps by one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native types of the original mixed assembly, declared with only the fields that Module1 reads or
// writes. Their native layout is not rebuilt.

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ae8
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ae9
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ah
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct atj
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct av2
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct aws
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ax8
{
}

/// <summary>
/// A pointer then an int. On 64-bit, p1 sits at offset 0 and p2 at offset 8, and padding to the
/// pointer's alignment makes the struct 16 bytes; on 32-bit it is 8. fru, cpu and ei9 share this
/// shape.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct az3
{
	internal unsafe void * p1;
	internal int p2;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct b6
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct b63
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct beh
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct bji
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct bm6
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct bq8
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct bwn
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct c5m
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct cja
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct cl6
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct cnj
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ServiceHandle
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct cpu
{
	internal unsafe void * p1;
	internal int p2;
}

/// <summary>
/// Its one field points to cl6, the struct that four of Module1's entries take as their first
/// argument.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct cx0
{
	internal unsafe cl6 * p1;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ServiceInstaller
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct d0m
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct d0x
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct d1u
{
}

/// <summary>
/// d84 is the type Module1.d9 points to and the first parameter of s and aq; its field leads on to
/// a dvx.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct d84
{
	internal unsafe dvx * p1;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct dcc
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct dds
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct dko
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct dvx
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct e6d
{
}

/// <summary>
/// Five fields in a row. On 64-bit the pointer takes bytes 0 to 7 and the four ints bytes 8 to 23,
/// for 24 bytes in all; on 32-bit the total is 20. Module1.k takes a pointer to it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ElementList
{
	internal unsafe void * p1;
	internal int p2;
	internal int p5;
	internal int p6;
	internal int p7;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ebr
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct eft
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ei9
{
	internal unsafe void * p1;
	internal int p2;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct en9
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ev5
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct eyp
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ezr
{
}

/// <summary>
/// Sequential layout places p28 directly after the pointer, at offset 8 on 64-bit or 4 on 32-bit.
/// Module1.pa takes a pointer to this struct.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct f2a
{
	internal unsafe dvx * p8;
	internal int p28;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct f35
{
	internal int p1;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct f8v
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct fjr
{
}

/// <summary>
/// Here the int comes first, so on 64-bit p1 is aligned to offset 8, leaving 4 padding bytes after
/// p0.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct flt
{
	internal int p0;
	internal unsafe ebr * p1;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct fri
{
}

/// <summary>
/// Four 4-byte fields back to back make 16 bytes, with p5 at offset 12.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct frt
{
	internal int p1;
	internal uint p2;
	internal uint p3;
	internal uint p5;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct fru
{
	internal unsafe void * p1;
	internal int p2;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct fzj
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct g0s
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct g3e
{
	internal int p2;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct g49
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct g66
{
}

/// <summary>
/// Module1.c takes a pointer to this struct; its one int sits at offset 0.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct g6h
{
	internal int p1;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gdn
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct ghc
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gi1
{
	internal unsafe void * p0;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gm0
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gm7
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gna
{
}

/// <summary>
/// Holds the same pointer-to-dvx field as f2a but alone, so it is 8 bytes on 64-bit.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gqz
{
	internal unsafe dvx * p8;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct gyr
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct hcf
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct lo
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct mv
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct nb
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct Archive
{
	internal int p6;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct rp
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct th
{
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass()]
internal struct yf
{
}

/// <summary>
/// Carries neither attribute: a plain struct whose only member is a nested enum with no named
/// values. Its size is one byte, and default(cd0.a) is 0.
/// </summary>
internal struct cd0
{
	internal enum a
	{
	}
}

/// <summary>
/// An enum with no named values; any int still converts to it by cast, and its default is 0.
/// </summary>
internal enum dw8
{
}
