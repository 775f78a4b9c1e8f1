/*
 * Declares an empty public class with no members or behavior.
 */
using System.Security;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace ZwGeoManaged
{
    public class ZwGeoConfigFileManaged
    {
    }
}

#pragma warning restore 1591
