// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    internal static unsafe partial class ZwDatabaseMgdPINVOKE
    {
        public static void CXX11_HatchPatternDefinition_operator_delete(global::ZcGiHatchPatternDefinition* a0) { }
        public static void delete_HatchPatternDefinition(global::ZcGiHatchPatternDefinition* a0) { }
        public static double GradientFill_GradientAngle_get(global::ZcGiGradientFill* a0) => default;
        public static void GradientFill_GradientAngle_set(global::ZcGiGradientFill* a0, double a1) { }
        public static double GradientFill_GradientShift_get(global::ZcGiGradientFill* a0) => default;
        public static void GradientFill_GradientShift_set(global::ZcGiGradientFill* a0, double a1) { }
        public static bool GradientFill_IsAdjustAspect_get(global::ZcGiGradientFill* a0) => default;
        public static void GradientFill_IsAdjustAspect_set(global::ZcGiGradientFill* a0, bool a1) { }
        public static global::ZcGiGradientFill.GradientType GradientFill_Type_get(global::ZcGiGradientFill* a0) => default;
        public static void GradientFill_Type_set(global::ZcGiGradientFill* a0, global::ZcGiGradientFill.GradientType a1) { }
        public static double HatchPatternDefinition_Angle_get(global::ZcGiHatchPatternDefinition* a0) => default;
        public static double HatchPatternDefinition_BaseX_get(global::ZcGiHatchPatternDefinition* a0) => default;
        public static double HatchPatternDefinition_BaseY_get(global::ZcGiHatchPatternDefinition* a0) => default;
        public static double HatchPatternDefinition_OffsetX_get(global::ZcGiHatchPatternDefinition* a0) => default;
        public static double HatchPatternDefinition_OffsetY_get(global::ZcGiHatchPatternDefinition* a0) => default;
    }
}
