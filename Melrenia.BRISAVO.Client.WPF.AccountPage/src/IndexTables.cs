/*
 * Holds six static tables shared within the assembly, each mapping a name to an integer: for
 * assemblies, resources, types, methods, fields and strings. Nothing in this class fills them, so
 * each is null until assigned.
 */
using System.Collections.Generic;

internal class IndexTables
{
    internal static System.Collections.Generic.Dictionary<string, int> AssemblyIndex;

    internal static System.Collections.Generic.Dictionary<string, int> ResourceIndex;

    internal static System.Collections.Generic.Dictionary<string, int> TypeIndex;

    internal static System.Collections.Generic.Dictionary<string, int> MethodIndex;

    internal static System.Collections.Generic.Dictionary<string, int> FieldIndex;

    internal static System.Collections.Generic.Dictionary<string, int> StringIndex;
}
