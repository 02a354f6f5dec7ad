/*
 * Supplies SystemRegistryElementValidator for elements and XMLDocumentRuleValidator for whole
 * documents, as used with registry data.
 */
using ZalraTia;
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    [ProgramInfo("DevOne", "0.1")]
    public class SystemRegistryValidatorFactory : IValidatorFactory
    {
        #region Function
        public SystemRegistryValidatorFactory()
        {
        }

        public virtual IElementValidator CreateElementValidator(Element elm, Document doc)
        {
            return new SystemRegistryElementValidator(elm, doc);
        }

        public virtual IDocumentValidator CreateDocumentValidator(Document doc)
        {
            return new XMLDocumentRuleValidator(doc);
        }
        #endregion
    }
}
