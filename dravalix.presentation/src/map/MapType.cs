/*
 * Map display modes, where Drawing is 0, so default(MapType) yields Drawing.
 */
namespace dravalix.presentation.view.map
{
    public enum MapType
    {
        //绘图方式地图界面
        Drawing = 0,
        //实时监控
        Terminal = 1
    }
}
