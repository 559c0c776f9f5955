using System;

namespace IXVONO.CoolWatermark
{
    #region BrushStyle
    /// <summary>
    /// Members have no explicit numbers, so each value comes from its position: Default is 0 and
    /// LinearGradientDown is 6. The enum is marked Serializable, so a serialized field holds that
    /// number. Inserting or reordering members would change what stored data means, so append new
    /// members at the end. Default is 0, which makes it the value of any field that was never set.
    /// </summary>
    [Serializable]
    public enum BrushStyle
	{
        /// <summary>
        /// 默认
        /// </summary>
        Default,
        
        /// <summary>
        /// 自定义
        /// </summary>
        Customize,
        
        /// <summary>
        /// 随机色
        /// </summary>
        RandomColors,

        /// <summary>
        /// 渐变（左）
        /// </summary>
        LinearGradientLeft,

        /// <summary>
        /// 渐变（右）
        /// </summary>
        LinearGradientRight,

        /// <summary>
        /// 渐变（上）
        /// </summary>
        LinearGradientUp,

        /// <summary>
        /// 渐变（下）
        /// </summary>
        LinearGradientDown,
	}
    #endregion BrushStyle

    #region ShapeStyle
    /// <summary>
    /// Values run in declaration order from Default at 0. The 0 value means an unset ShapeStyle
    /// field reads as Default. Append new members rather than inserting them, so that serialized
    /// numbers keep their meaning.
    /// </summary>
    [Serializable]
    public enum ShapeStyle
	{
        /// <summary>
        /// 默认
        /// </summary>
        Default,

        /// <summary>
        /// 自定义
        /// </summary>
        Customize,

        /// <summary>
        /// 弧线上扬
        /// </summary>
        ArchUpper,

        /// <summary>
        /// 弧线下垂
        /// </summary>
        ArchLower,

        /// <summary>
        /// 凸起
        /// </summary>
        Bulge,

        /// <summary>
        /// 波浪（下）
        /// </summary>
        RipBottom,

        /// <summary>
        /// 波浪（上）
        /// </summary>
        RipTop,

        /// <summary>
        /// 挤压
        /// </summary>
        Squeeze,

        /// <summary>
        /// 水平剪切
        /// </summary>
        ShearHorizontal,
                
        /// <summary>
        /// 垂直剪切
        /// </summary>
        ShearVertical,

        /// <summary>
        /// 水平扩展（漂浮）
        /// </summary>
        SwellHorizontal,

        /// <summary>
        /// 垂直扩展（漂浮）
        /// </summary>
        SwellVertical,

        /// <summary>
        /// 缩小
        /// </summary>
        ZoomOut,
        
        /// <summary>
        /// 放大
        /// </summary>
        ZoomIn,

        /// <summary>
        /// 放大（上）
        /// </summary>
        ZoomUpper,

        /// <summary>
        /// 放大（下）
        /// </summary>
        ZoomLower,

        /// <summary>
        /// 抖动
        /// </summary>
        Dither,
        /// <summary>
        /// These two members take the next implicit values after Dither. New shape members belong
        /// after them, so that stored numbers for the existing members stay the same.
        /// </summary>
        RainbowUpper,
        RainbowLower,
	}
	#endregion ShapeStyle

    #region EffectStyle
    /// <summary>
    /// Values run in declaration order from Default at 0 to TitleShadow at 12. Append new members
    /// at the end, so that existing serialized values stay the same.
    /// </summary>
    [Serializable]
    public enum EffectStyle
	{
        /// <summary>
        /// 默认
        /// </summary>
        Default,

        /// <summary>
        /// 遮挡（左上）
        /// </summary>
        BlockTopLeft,

        /// <summary>
        /// 遮挡（右上）
        /// </summary>
        BlockTopRight,
        
        /// <summary>
        /// 遮挡（左下）
        /// </summary>
        BlockBottomLeft,

        /// <summary>
        /// 遮挡（右下）
        /// </summary>
        BlockBottomRight,

        /// <summary>
        /// 遮挡（上）
        /// </summary>
        BlockTop,

        /// <summary>
        /// 遮挡（下）
        /// </summary>
        BlockBottom,

        /// <summary>
        /// 遮挡（左）
        /// </summary>
        BlockLeft,
        
        /// <summary>
        /// 遮挡（右）
        /// </summary>
        BlockRight,

        /// <summary>
        /// 光晕
        /// </summary>
        Halo,

        /// <summary>
        /// 倒影
        /// </summary>
        Reflect,

        /// <summary>
        /// 光晕（实）
        /// </summary>
        SolidHalo,

        /// <summary>
        /// 标题阴影
        /// </summary>
        TitleShadow,
    }
	#endregion EffectStyle
}
