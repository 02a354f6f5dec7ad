namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The collection a smart block property and its enumerator read (SmartBlockReferenceProperty.cs),
  // and the block reference the collection keeps alive (SmartBlockReferencePropertyCollection.Items.cs).
  public sealed partial class SmartBlockReferenceProperty
  {
    private SmartBlockReferencePropertyCollection mpArray;
  }

  public sealed partial class SmartBlockReferencePropertyCollectionEnumerator
  {
    private SmartBlockReferencePropertyCollection m_col;
  }

  public sealed partial class SmartBlockReferencePropertyCollection
  {
    private BlockReference mpRef;
  }
}
