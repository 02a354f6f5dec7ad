// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiClipBoundary { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiCommonDraw { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiContext { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiContextualColors { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiContextualColors2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDisplayStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDistantLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDistantLightTraits2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDrawable { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDrawableOverrule { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDrawableTraits
{
    public void addLight(global::System.IntPtr a0) { }
    public short color() => default;
    public int drawFlags() => default;
    public global::System.IntPtr fill() => default;
    public global::EvnoTec.ZaldeLix.GraphicsInterface.FillType fillType() => default;
    public global::System.IntPtr layerId() => default;
    public global::EvnoTec.ZaldeLix.GraphicsInterface.Linetype linePattern() => default;
    public global::System.IntPtr lineTypeId() => default;
    public double lineTypeScale() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.LineWeight lineWeight() => default;
    public global::System.IntPtr mapper() => default;
    public global::System.IntPtr materialId() => default;
    public bool sectionable() => default;
    public global::EvnoTec.ZaldeLix.GraphicsInterface.SelectionFlags selectionFlags() => default;
    public bool selectionOnlyGeometry() => default;
    public void setColor(ushort a0) { }
    public void setDrawFlags(uint a0) { }
    public void setFill(global::ZcGiFill* a0) { }
    public void setFillType(int a0) { }
    public void setLayer(global::System.IntPtr a0) { }
    public void setLinePattern(int a0) { }
    public void setLineType(global::System.IntPtr a0) { }
    public void setLineTypeScale(double a0) { }
    public void setLineWeight(int a0) { }
    public void setMapper(global::ZcGiMapper* a0) { }
    public void setMaterial(global::System.IntPtr a0) { }
    public void setSectionable(bool a0) { }
    public void setSelectionFlags(int a0) { }
    public void setSelectionMarker(global::System.IntPtr a0) { }
    public void setSelectionOnlyGeometry(bool a0) { }
    public void setThickness(double a0) { }
    public void setTransparency(int a0) { }
    public void setTrueColor(int a0) { }
    public void setVisualStyle(global::System.IntPtr a0) { }
    public double thickness() => default;
    public int transparency() => default;
    public int trueColor() => default;
    public global::System.IntPtr visualStyle() => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiDrawStream { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiEdgeStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiFaceStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiFill { }
internal enum ZcGiFilterType {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGdiDrawObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGenericTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGlyph { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGradientBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGradientFill
{
    internal enum GradientType {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcGiGraphicsKernel { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiGroundPlaneBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiHatchPatternDefinition { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiIBLBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiImageBGRA32 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiImageTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] public unsafe partial struct ZcGiKernelDescriptor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiLightAttenuation { }
internal enum ZcGiLightingMode {  }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiLineType { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiLineTypeArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMapper { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMarbleTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMaterialColor { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMaterialColorNet { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMaterialMapNet { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMaterialTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiMaterialTraits2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiNonEntityTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiPhotographicExposureParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiPointLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiPointLightTraits2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiPolyline { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiPolylineArray { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiProceduralTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiRapidRTRenderSettingsTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiRasterImage { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiRenderEnvironmentTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiRenderSettingsTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiShadowParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiShadowParameters2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSkyBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSkyParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSolidBackgroundTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSpotLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSpotLightTraits2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiStandardLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiSubEntityTraits
{
    public short color() => default;
    public int drawFlags() => default;
    public global::System.IntPtr fill() => default;
    public global::EvnoTec.ZaldeLix.GraphicsInterface.FillType fillType() => default;
    public global::System.IntPtr layerId() => default;
    public global::System.IntPtr lineTypeId() => default;
    public double lineTypeScale() => default;
    public global::EvnoTec.ZaldeLix.DatabaseServices.LineWeight lineWeight() => default;
    public global::System.IntPtr mapper() => default;
    public global::System.IntPtr materialId() => default;
    public bool sectionable() => default;
    public bool selectionOnlyGeometry() => default;
    public void setColor(ushort a0) { }
    public void setDrawFlags(uint a0) { }
    public void setFill(global::ZcGiFill* a0) { }
    public void setFillType(int a0) { }
    public void setLayer(global::System.IntPtr a0) { }
    public void setLineType(global::System.IntPtr a0) { }
    public void setLineTypeScale(double a0) { }
    public void setLineWeight(int a0) { }
    public void setMapper(global::ZcGiMapper* a0) { }
    public void setMaterial(global::System.IntPtr a0) { }
    public void setSectionable(bool a0) { }
    public void setSelectionMarker(global::System.IntPtr a0) { }
    public void setSelectionOnlyGeometry(bool a0) { }
    public void setThickness(double a0) { }
    public void setTransparency(int a0) { }
    public void setTrueColor(int a0) { }
    public void setVisualStyle(global::System.IntPtr a0) { }
    public double thickness() => default;
    public int transparency() => default;
    public int trueColor() => default;
    public global::System.IntPtr visualStyle() => default;
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiTextStyle { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiToneOperatorParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiTransientManager { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiVariant { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiViewportDraw { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiViewportGeometry { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiViewportTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiViewportTraits2 { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiVisualStyle
{
    internal enum Type {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiVisualStyleProperties
{
    internal enum Property {  }
}
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiVisualStyleTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiWebLightTraits { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiWoodTexture { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiWorldDraw { }
[StructLayout(LayoutKind.Sequential, Size = 8)][NativeCppClass] internal unsafe partial struct ZcGiWorldGeometry { }
