/*
 * Abstract base for render settings traits backed by a native object. It converts the wrapper to
 * its native pointer and declares the filter, lighting, render level, render time and quit
 * condition settings that derived classes implement.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    using System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.Runtime;

    [EvnoTec.ZaldeLix.Runtime.Wrapper("ZcGiRapidRTRenderSettingsTraits")]
    public abstract class RapidRTRenderSettingsTraits : NonEntityTraits
    {
        /// <summary>
        ///  固有操作，获取原始指针
        /// </summary>
        unsafe internal ZcGiRapidRTRenderSettingsTraits* GetUnmanagedObject()
        {
            if (null == (object)this) return (ZcGiRapidRTRenderSettingsTraits*)0;
            System.IntPtr intPtr = UnmanagedObject;
            return (ZcGiRapidRTRenderSettingsTraits*)intPtr.ToPointer();

        }
        /// <summary>
        /// 固有构造函数
        /// </summary>
        /// <param name="unmanagedObjPtr">原生指针</param>
        /// <param name="autoDelete">自动释放</param>
        protected internal RapidRTRenderSettingsTraits(nint unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }

        /// <summary>
        /// All seven properties are abstract with both get and set, so a concrete subclass must
        /// supply both accessors for each one before it can be instantiated.
        /// </summary>
        public abstract float FilterHeight { get; set; }
        public abstract float FilterWidth { get; set; }
        public abstract EvnoTec.ZaldeLix.GraphicsInterface.RapidRTFilterType FilterType { get; set; }
        public abstract EvnoTec.ZaldeLix.GraphicsInterface.RapidRTLightingMode LightingMode { get; set; }
        public abstract int RenderLevel { get; set; }
        public abstract int RenderTime { get; set; }
        public abstract EvnoTec.ZaldeLix.GraphicsInterface.RapidRTQuitCondition QuitCondition { get; set; }
    }
}
