/*
 * Exposes the settings of a native ZcDbSectionViewStyle as properties, with no state held on the
 * managed side. Every getter reads from, and every setter writes to, the object behind the
 * inherited UnmanagedObject pointer. Numeric and enum setters hand the native status to
 * Interop.Check, while the seven bool setters check nothing. The Color properties are write-only
 * and the string properties read-only. SetDatabaseDefaults and IsModifiedForRecompute instead call
 * static ZcDbModelDocViewStyle functions on the same pointer cast to that type.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("AcDbSectionViewStyle")]
  public class SectionViewStyle : DBObject
  {
    internal unsafe ZcDbSectionViewStyle* GetUnmanagedObject()
    {
      IntPtr num = this.UnmanagedObject;
      // The inherited IntPtr is reinterpreted as a ZcDbSectionViewStyle* with no type check, and
      // every property below goes through this pointer.
      return (ZcDbSectionViewStyle*) num.ToPointer();
    }

    protected internal SectionViewStyle(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    public unsafe void SetDatabaseDefaults(Database dataBasePointer)
    {
      // The style pointer is cast to ZcDbModelDocViewStyle* for the static setToDefault call. The
      // database is passed as its native pointer, so a null database throws NullReferenceException
      // before the native call.
      ZcDbModelDocViewStyle.setToDefault((ZcDbModelDocViewStyle*) this.GetUnmanagedObject(), dataBasePointer.GetUnmanagedObject());
    }

    public unsafe bool ShowHatching
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showHatching();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        // Bool setters pass the value straight through and check no status, unlike the numeric and
        // enum setters further down.
        this.GetUnmanagedObject()->setShowHatching(value);
      }
    }

    public unsafe bool ShowEndAndBendLines
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showEndAndBendLines();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.GetUnmanagedObject()->setShowEndAndBendLines(value);
      }
    }

    public unsafe bool ShowAllBendIndentifiers
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showAllBendIdentifiers();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.GetUnmanagedObject()->setShowAllBendIdentifiers(value);
      }
    }

    public unsafe bool ShowAllPlaneLines
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showAllPlaneLines();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.GetUnmanagedObject()->setShowAllPlaneLines(value);
      }
    }

    public unsafe bool ShowViewLabel
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showViewLabel();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.GetUnmanagedObject()->setShowViewLabel(value);
      }
    }

    public unsafe bool ShowArrowheads
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->showArrowheads();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        this.GetUnmanagedObject()->setShowArrowheads(value);
      }
    }

    public unsafe bool IsContinuousLabeling
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return this.GetUnmanagedObject()->isContinuousLabeling();
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        // The flag is read by isContinuousLabeling and written by setContinuousLabeling on the
        // same native object.
        this.GetUnmanagedObject()->setContinuousLabeling(value);
      }
    }

    public unsafe double HatchScale
    {
      get
      {
        return this.GetUnmanagedObject()->hatchScale();
      }
      set
      {
        // The native setter returns a status that is cast to int and passed to Interop.Check, and
        // every numeric and enum setter in this class follows this pattern.
        Interop.Check((int) this.GetUnmanagedObject()->setHatchScale(value));
      }
    }

    public unsafe Color HatchBackgroundColor
    {
      set
      {
        // Colors are write-only here. The managed Color is passed as its native pointer, so a null
        // value throws NullReferenceException before the native call.
        Interop.Check((int) this.GetUnmanagedObject()->setHatchBackgroundColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe Color HatchColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setHatchColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe string HatchPattern
    {
      get
      {
        // The native char pointer is copied into a new managed string on each read.
        return new string(this.GetUnmanagedObject()->hatchPattern());
      }
    }

    public unsafe string ViewLabelPattern
    {
      get
      {
        return new string(this.GetUnmanagedObject()->viewLabelPattern());
      }
    }

    public unsafe ModelDocViewLabelAlignmentType ViewLabelAlignment
    {
      get
      {
        // Enum casts keep the underlying number, so each ModelDocViewLabelAlignmentType member
        // maps to the native TextAlignment member with the same value. A number with no named
        // member passes through unchanged.
        return (ModelDocViewLabelAlignmentType) this.GetUnmanagedObject()->viewLabelAlignment();
      }
      set
      {
        // No range check is done here, so whatever number the caller casts in reaches the native
        // setter.
        Interop.Check((int) this.GetUnmanagedObject()->setViewLabelAlignment((ZcDbModelDocViewStyle.TextAlignment) value));
      }
    }

    public unsafe ModelDocViewLabelAttachmentPoint ViewLabelAttachment
    {
      get
      {
        return (ModelDocViewLabelAttachmentPoint) this.GetUnmanagedObject()->viewLabelAttachment();
      }
      set
      {
        // Same numeric mapping as the alignment, here between ModelDocViewLabelAttachmentPoint and
        // the native AttachmentPoint.
        Interop.Check((int) this.GetUnmanagedObject()->setViewLabelAttachment((ZcDbModelDocViewStyle.AttachmentPoint) value));
      }
    }

    public unsafe double ViewLabelOffset
    {
      get
      {
        return this.GetUnmanagedObject()->viewLabelOffset();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setViewLabelOffset(value));
      }
    }

    public unsafe double ViewLabelTextHeight
    {
      get
      {
        return this.GetUnmanagedObject()->viewLabelTextHeight();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setViewLabelTextHeight(value));
      }
    }

    public unsafe Color ViewLabelTextColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setViewLabelTextColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe double EndLineLength
    {
      get
      {
        return this.GetUnmanagedObject()->endLineLength();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setEndLineLength(value));
      }
    }

    public unsafe double BendLineLength
    {
      get
      {
        return this.GetUnmanagedObject()->bendLineLength();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setBendLineLength(value));
      }
    }

    public unsafe LineWeight BendLineWeight
    {
      get
      {
        // LineWeight is cast to and from ZcDb.LineWeight by number, so the two enums must keep the
        // same values for a weight to round-trip.
        return (LineWeight) this.GetUnmanagedObject()->bendLineWeight();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setBendLineWeight((ZcDb.LineWeight) value));
      }
    }

    public unsafe Color BendLineColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setBendLineColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe Color PlaneLineColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setPlaneLineColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe LineWeight PlaneLineWeight
    {
      get
      {
        return (LineWeight) this.GetUnmanagedObject()->planeLineWeight();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setPlaneLineWeight((ZcDb.LineWeight) value));
      }
    }

    public unsafe double ArrowSymbolExtensionLength
    {
      get
      {
        return this.GetUnmanagedObject()->arrowSymbolExtensionLength();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setArrowSymbolExtensionLength(value));
      }
    }

    public unsafe double ArrowSymbolSize
    {
      get
      {
        return this.GetUnmanagedObject()->arrowSymbolSize();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setArrowSymbolSize(value));
      }
    }

    public unsafe Color ArrowSymbolColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setArrowSymbolColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe double EndLineOvershoot
    {
      get
      {
        return this.GetUnmanagedObject()->endLineOvershoot();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setEndLineOvershoot(value));
      }
    }

    public unsafe SectionViewArrowDirection ArrowPosition
    {
      get
      {
        return (SectionViewArrowDirection) this.GetUnmanagedObject()->arrowPosition();
      }
      set
      {
        // SectionViewArrowDirection maps to the native ArrowDirection by number, in the same way
        // as the other enum properties.
        Interop.Check((int) this.GetUnmanagedObject()->setArrowPosition((ZcDbSectionViewStyle.ArrowDirection) value));
      }
    }

    public unsafe double IdentifierOffset
    {
      get
      {
        return this.GetUnmanagedObject()->identifierOffset();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setIdentifierOffset(value));
      }
    }

    public unsafe SectionViewIdentifierPosition IdentifierPosition
    {
      get
      {
        return (SectionViewIdentifierPosition) this.GetUnmanagedObject()->identifierPosition();
      }
      set
      {
        // SectionViewIdentifierPosition maps to the native IdentifierPosition by number, and
        // out-of-range values are forwarded unchanged.
        Interop.Check((int) this.GetUnmanagedObject()->setIdentifierPosition((ZcDbSectionViewStyle.IdentifierPosition) value));
      }
    }

    public unsafe string IdentifierExcludeCharacters
    {
      get
      {
        // The characters are copied into a new string on each read, and this class offers no
        // setter for them.
        return new string(this.GetUnmanagedObject()->identifierExcludeCharacters());
      }
    }

    public unsafe double IdentifierHeight
    {
      get
      {
        return this.GetUnmanagedObject()->identifierHeight();
      }
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setIdentifierHeight(value));
      }
    }

    public unsafe Color IdentifierColor
    {
      set
      {
        Interop.Check((int) this.GetUnmanagedObject()->setIdentifierColor(value.GetUnmanagedObject()));
      }
    }

    public unsafe bool IsModifiedForRecompute
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Like SetDatabaseDefaults, this calls a static ZcDbModelDocViewStyle function on the
        // pointer cast to that type, and the property has no setter.
        return ZcDbModelDocViewStyle.isModifiedForRecompute((ZcDbModelDocViewStyle*) this.GetUnmanagedObject());
      }
    }
  }
}
