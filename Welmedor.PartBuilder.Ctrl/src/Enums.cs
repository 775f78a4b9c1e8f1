/*
 * Enumerations tied to stored codes: the parameter type, the angular dimension type, the text
 * justification values, and drawing entity types mapped onto Entity.EntityTypeEnum values.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 输入参数类型（ParaType）：数值或字符串。
    /// </summary>
    public enum EditCtrlType
    {
        Double = 0,
        String = 1
    }

    /// <summary>
    /// 标注类型（DimType），与 WelmedorCommonValues.DIMTEXTTYPE 同值。
    /// </summary>
    public enum POINT_DIM_TYPE
    {
        DIM_TYPE_2LINEANGULAR = CommonValues.WelmedorCommonValues.DIMTEXTTYPE.ANGLE_TEXT
    }

    /// <summary>
    /// 标注文字的水平（DimJust）与垂直（DimDad）位置。
    /// </summary>
    public enum JUSTIFY
    {
        LEFT = 0,
        UP = 1
    }

    /// <summary>
    /// 图形的实体类型，值同 EntityTypeEnum；实心填充在零件的实体类型中没有对应，不匹配任何实体。
    /// </summary>
    public enum EntityType
    {
        zw_fw_solid = 0,
        zw_fw_polyline = Entity.EntityTypeEnum.Polyline2D,
        zw_fw_mline = Entity.EntityTypeEnum.Mtext
    }
}
