// Stand-in for the CAD program's shared structures (ZwStructure): the flags of the contextual-tab messages.
namespace ZwStructure
{
    /// <summary>
    /// Bits of MSG_EXTREFERENCEGROUP: each set bit enables one external reference button.
    /// </summary>
    public enum WindReferenceActionEnum
    {
        ENABLE_EDITINPLACE = 0x01,
        ENABLE_OPEN_REFERENCE = 0x02,
        ENABLE_CLIPNEW_REFERENCE = 0x04,
        ENABLE_REMOVE_REFERENCE = 0x08,
        ENABLE_OPTIONS_REFERENCE = 0x10,
    }

    /// <summary>
    /// Bits of the table cell messages: each set bit disables one table button.
    /// </summary>
    public enum TableActionEnum
    {
        UNENABLE_INSROW_ABOVE_ACTION = 0x001,
        UNENABLE_INSROW_BELOW_ACTION = 0x002,
        UNENABLE_DELETEROW_ACTION = 0x004,
        UNENABLE_INSCOL_LEFT_ACTION = 0x008,
        UNENABLE_INSCOL_RIGHT_ACTION = 0x010,
        UNENABLE_DELETECOL_ACTION = 0x020,
        UNENABLE_MERGE_ACTION = 0x040,
        UNENABLE_UNMERGE_ACTION = 0x080,
        UNENABLE_MATCH_ACTION = 0x100,
        UNENABLE_ALIGNMENT_ACTION = 0x200,
        UNENABLE_BORDER_ACTION = 0x400,
    }
}
