namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The collection a dynamic block property and its enumerator read (DynamicBlockReferenceProperty.cs),
  // and the native array as the property reads it.
  public sealed partial class DynamicBlockReferenceProperty
  {
    private DynamicBlockReferencePropertyCollection mpArray;
  }

  public sealed partial class DynamicBlockReferencePropertyCollectionEnumerator
  {
    private DynamicBlockReferencePropertyCollection m_col;
  }

}
