/*
 * A loadable, savable file that can also convert itself into an ICUIMenuFile.
 */
namespace ZwRibbonBase
{
    public interface IMnuFile : IZwFile
    {
        ICUIMenuFile ChangeToCUIFile();
    }
}
