/*
 * Validates element edits by first turning punctuation in names, values, attribute names and
 * attribute values into entity references through Rules, then applying the XML element validator's
 * checks or its own rules for adding elements.
 */
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    #region MNU元素的验证器，核心处理

    [ProgramInfo("AuthorOne", "0.1")]
    internal class MNUElementRuleValidator : XMLElementRuleValidator
    {
        internal MNUElementRuleValidator(Element elm, Document doc)
            : base(elm, doc)
        {
        }

        /// <summary>
        /// Returns the converted name. The converted text must pass CheckNameRuleFail, and the
        /// entity-reference check must also succeed; either failure throws ValidateFailException.
        /// </summary>
        public override string VerifyNameModify(string name)
        {
            string changed = Rules.PunctuatonToEntityRef(name);
            if (Rules.CheckNameRuleFail(changed))
                throw new ValidateFailException(GetType().FullName, "VerifyNameModify",
                    "element name contains character '\"' '<' or '>'");
            if (!CheckEntityRef(name))
                throw new ValidateFailException(GetType().FullName, "VerifyNameModify",
                    "character '&' not match a character ';' or entity reference not define");
            return changed;
        }

        /// <summary>
        /// 按XML规范验证并处理值
        /// </summary>
        public override string VerifyValueModify(string value)
        {
            // Conversion happens before the base check, so the base validator sees and returns the
            // entity-referenced value.
            string changed = Rules.PunctuatonToEntityRef(value);
            return base.VerifyValueModify(changed);
        }

        /// <summary>
        /// 验证一个属性及其值   验证属性名字是否符合规则
        /// </summary>
        /// <param name="att">属性名字</param>
        /// <param name="value">值</param>
        /// <returns>验证后的属性名</returns>
        public override string VerifyAttribut(string att, string value)
        {
            string changedName = Rules.PunctuatonToEntityRef(att);
            string changedVal = Rules.PunctuatonToEntityRef(value);
            return base.VerifyAttribut(changedName, changedVal);
        }

        /// <summary>
        /// 按XML规范验证添加方式
        /// </summary>
        public override Element VerifyAddElement(Element parent, Element newElm)
        {
            // Does not call the base method. A new element may lack a parent only if it is the
            // document root, it cannot be its own parent, and a parent that already holds a
            // non-empty value cannot take children.
            if (null == newElm)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement", "newElm is null");
            if (null == parent && ValidatorDocument.Root != newElm)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement",
                    "newElm has no parent and it isn't root element neither");
            if (null != parent && parent == newElm)
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement",
                    "newElm and it's parent are same element");
            if (null != parent && false == string.IsNullOrEmpty(parent.Value))
                throw new ValidateFailException(GetType().FullName, "VerifyAddElement", "parent element has value");
            return newElm;
        }

        /// <summary>
        /// 验证一个属性是否能增加进来，并处理该属性及其值
        /// </summary>
        /// <param name="att">属性的名字</param>
        /// <param name="value">属性对应的值</param>
        /// <returns>返回属性修正之后的名字</returns>
        public override string VerifyAddAttribut(string att, string value)
        {
            // Both name and value are converted before the base check, which decides the returned
            // attribute name.
            string changedName = Rules.PunctuatonToEntityRef(att);
            string changedVal = Rules.PunctuatonToEntityRef(value);
            return base.VerifyAddAttribut(changedName, changedVal);
        }
    }

    #endregion
}
