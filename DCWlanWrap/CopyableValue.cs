/*
 * Defines a four-byte, sequentially laid out value type whose copy and release operations take raw
 * pointers and hand them to Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;


[StructLayout(LayoutKind.Sequential, Size=4)]
[DebugInfoInPDB()]
[MiscellaneousBits(64)]
[NativeCppClass()]
internal struct CopyableValue
{
    
    [SpecialName()]
    public unsafe static void CopyFrom(
                CopyableValue* destination, 
                CopyableValue* source)
    {
        // Both pointers are forwarded unchanged, with no null check here.
        Module1.b(destination, source);
    }

    [SpecialName()]
    public unsafe static void Release(CopyableValue* value)
    {
        Module1.ou(value);
    }
}
