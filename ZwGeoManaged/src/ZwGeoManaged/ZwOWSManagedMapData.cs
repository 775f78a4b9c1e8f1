/*
 * Declares an empty public class with no members or behavior.
 */
namespace ZwGeoManaged
{
    public class ZwOWSManagedMapData
    {
    }
}
