namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 可编辑的属性列表（块属性、公共列表）。
    /// </summary>
    public class CompListViewExInsert : CompListViewExChildProperty
    {
    }
}
