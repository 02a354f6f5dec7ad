/*
 * Chooses the element validator by culture. When the culture name read at type initialisation is
 * "tr-TR", elements get TrXMLElementRuleValidator; otherwise they get XMLElementRuleValidator.
 * Document validation always uses XMLDocumentRuleValidator. MNUValidatorFactory follows the same
 * interface but always hands out MNUElementRuleValidator for elements.
 */
using System.Globalization;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    [ProgramInfo("DevOne", "0.1")]
    public class ValidatorFactory : IValidatorFactory
    {
        #region Field
        private ElmValidatorCreator m_elmVCreator = null;
        private delegate IElementValidator ElmValidatorCreator(Element elm, Document doc);
         
        #endregion

        #region Function
        /// <summary>
        /// Read once, when the type is first initialised, so changing CurrentCulture later does not
        /// change which validator new factories pick.
        /// </summary>
        private static readonly string sCurrentCultureName = CultureInfo.CurrentCulture.Name;
        private static readonly string sTrkyCultureName = "tr-TR";

        private static IElementValidator CreateTRElementValidator(Element elm, Document doc)
        {
              return new TrXMLElementRuleValidator(elm, doc);
        }

        private static IElementValidator CreateNormalElementValidator(Element elm, Document doc)
        {
            return new XMLElementRuleValidator(elm, doc);
        }

        public ValidatorFactory()
        {
            // The culture is compared once per factory instance. Every CreateElementValidator call
            // then reuses the chosen creator delegate.
            m_elmVCreator = (ValidatorFactory.sTrkyCultureName == ValidatorFactory.sCurrentCultureName) ?
                    new ValidatorFactory.ElmValidatorCreator(CreateTRElementValidator)
                    : new ValidatorFactory.ElmValidatorCreator(CreateNormalElementValidator);
        }

        public virtual  IElementValidator CreateElementValidator(Element elm, Document doc)
        {
            if (m_elmVCreator == null)
            {
                return CreateNormalElementValidator(elm, doc);
            }

            return m_elmVCreator(elm, doc);
        }

        public virtual IDocumentValidator CreateDocumentValidator(Document doc)
        {
            return new XMLDocumentRuleValidator(doc);
        }
        #endregion
    }


    [ProgramInfo("DevTwo", "0.1")]
    public class MNUValidatorFactory : IValidatorFactory
    {
        public MNUValidatorFactory()
        {
        }

        public virtual IElementValidator CreateElementValidator(Element elm, Document doc)
        {
            return new MNUElementRuleValidator(elm, doc);
        }

        public virtual IDocumentValidator CreateDocumentValidator(Document doc)
        {
            return new XMLDocumentRuleValidator(doc);
        }
    }
}
