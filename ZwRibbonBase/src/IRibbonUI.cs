/*
 * Controls the ribbon window's size state, skin index, header text and application icon.
 */
namespace ZwRibbonBase
{
    public interface IRibbonUI
    {
        void SetWindowMax();
        void SetWindowMin();
        void SetWindowNormal();
        void SETRibbonSkin(int nIndex);
        void SetHeader(string sHeader);
        void SetOemAppIcon(string sImagePath);
        string GetHeader();
    }
}
