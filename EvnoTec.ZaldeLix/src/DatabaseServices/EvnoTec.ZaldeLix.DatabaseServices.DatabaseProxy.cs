/*
 * Provides a dynamic meta-object for the dynamic language runtime. It carries the expression and
 * runtime value of a dynamic call target. Every bind override here returns the base class result,
 * so binding behaves as it would for an unspecialized DynamicMetaObject. These overrides are the
 * places to add specialized handling of member access, indexing, invocation, conversion and
 * operators.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    class DatabaseProxy : global::System.Dynamic.DynamicMetaObject
    {
        /// <summary>
        /// No binding restrictions are passed, so this meta-object adds no type or instance test of
        /// its own to any rule the runtime caches.
        /// </summary>
        public DatabaseProxy(global::System.Linq.Expressions.Expression parameter, object value)
            : base(parameter, global::System.Dynamic.BindingRestrictions.Empty, value)
        {
        }

        /// <summary>
        /// Returns the base result, which falls back to the binder for the operation. A change here
        /// alters how binary operators on the dynamic value bind.
        /// </summary>
        public override global::System.Dynamic.DynamicMetaObject BindBinaryOperation(global::System.Dynamic.BinaryOperationBinder binder, global::System.Dynamic.DynamicMetaObject arg)
        {
            return base.BindBinaryOperation(binder, arg);
        }

        /// <summary>
        /// Conversions of the dynamic value, whether explicit or implicit, bind through this
        /// override.
        /// </summary>
        public override global::System.Dynamic.DynamicMetaObject BindConvert(global::System.Dynamic.ConvertBinder binder)
        {
            return base.BindConvert(binder);
        }

        public override global::System.Dynamic.DynamicMetaObject BindCreateInstance(global::System.Dynamic.CreateInstanceBinder binder, global::System.Dynamic.DynamicMetaObject[] args)
        {
            return base.BindCreateInstance(binder, args);
        }

        public override global::System.Dynamic.DynamicMetaObject BindDeleteIndex(global::System.Dynamic.DeleteIndexBinder binder, global::System.Dynamic.DynamicMetaObject[] indexes)
        {
            return base.BindDeleteIndex(binder, indexes);
        }

        public override global::System.Dynamic.DynamicMetaObject BindDeleteMember(global::System.Dynamic.DeleteMemberBinder binder)
        {
            return base.BindDeleteMember(binder);
        }

        public override global::System.Dynamic.DynamicMetaObject BindGetIndex(global::System.Dynamic.GetIndexBinder binder, global::System.Dynamic.DynamicMetaObject[] indexes)
        {
            return base.BindGetIndex(binder, indexes);
        }

        public override global::System.Dynamic.DynamicMetaObject BindGetMember(global::System.Dynamic.GetMemberBinder binder)
        {
            return base.BindGetMember(binder);
        }

        /// <summary>
        /// Invoking the dynamic value itself, as opposed to calling one of its members, binds here.
        /// </summary>
        public override global::System.Dynamic.DynamicMetaObject BindInvoke(global::System.Dynamic.InvokeBinder binder, global::System.Dynamic.DynamicMetaObject[] args)
        {
            return base.BindInvoke(binder, args);
        }

        public override global::System.Dynamic.DynamicMetaObject BindSetIndex(global::System.Dynamic.SetIndexBinder binder, global::System.Dynamic.DynamicMetaObject[] indexes, global::System.Dynamic.DynamicMetaObject value)
        {
            return base.BindSetIndex(binder, indexes, value);
        }

        public override global::System.Dynamic.DynamicMetaObject BindSetMember(global::System.Dynamic.SetMemberBinder binder, global::System.Dynamic.DynamicMetaObject value)
        {
            return base.BindSetMember(binder, value);
        }

        public override global::System.Dynamic.DynamicMetaObject BindUnaryOperation(global::System.Dynamic.UnaryOperationBinder binder)
        {
            return base.BindUnaryOperation(binder);
        }

        /// <summary>
        /// The base implementation yields no names, so any tool that lists dynamic members sees an
        /// empty set.
        /// </summary>
        public override global::System.Collections.Generic.IEnumerable<string> GetDynamicMemberNames()
        {
            return base.GetDynamicMemberNames();
        }
    }
}
