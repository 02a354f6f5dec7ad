/*
 * Checks document-level input for a single Document, namely candidate ids and the root element,
 * throwing ValidateFailException on any failure and otherwise returning the argument unchanged.
 */
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    /// <summary>
    /// 默认文档验证器
    /// </summary>
    [ProgramInfo("AuthorOne", "0.1")]
    public class XMLDocumentRuleValidator : IDocumentValidator
    {
        private Document m_doc;

        /// <summary>
        /// 构造默认的文档验证器
        /// </summary>
        /// <param name="doc">需要验证的文档</param>
        public XMLDocumentRuleValidator(Document doc)
        {
            m_doc = doc;
        }

        /// <summary>
        /// 验证文档ID  要求id合法，且不与当前文档冲突的情况抛出异常
        /// </summary>
        /// <param name="id">文档ID</param>
        /// <returns>合法的ID</returns>
		public virtual string VerifyId(string id)
        {
            // Checks run in order: empty, then already used in the document, then the Rules id
            // check, so a duplicate is reported before the id format is examined.
            if (string.IsNullOrEmpty(id))
                throw new ValidateFailException("DocumentValidator", "VerifyId", "null or empty id");
            if (m_doc.HasId(id))
                throw new ValidateFailException("DocumentValidator", "VerifyId", "duplicated id");
            if (Rules.CheckIdRuleFail(id))
                throw new ValidateFailException("DocumentValidator", "VerifyId", "id is not a number");
            return id;
        }

        /// <summary>
        /// 验证文档根元素  新元素不能有父元素
        /// </summary>
        /// <param name="newElm">根元素</param>
        /// <returns>合法的根元素</returns>
		public virtual Element VerifyRootElement(Element newElm)
        {
            // The root must be non-null, belong to this document by reference, and have no parent.
            if (null == newElm)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement", "newElm is null");
            if (newElm.Doc != m_doc)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement",
                    "the new element does not belongs to this document");
            if (null != newElm.Parent)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement",
                    "root element should not have a parent");
            return newElm;
        }
    }
}
