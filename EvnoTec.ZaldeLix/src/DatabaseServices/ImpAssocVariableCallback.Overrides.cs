/*
 * Forwards an associative variable callback's erase and validation questions to the native
 * callback, passing the variable's native object.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
  internal sealed partial class ImpAssocVariableCallback
  {
    public override unsafe bool CanBeErased(AssocVariable variable)
    {
      return Module1.AssocVariableCallbackCanBeErased(GetUnmanagedObject(), variable.GetUnmanagedObject());
    }

    /// <summary>
    /// The native callback's error message, or null when the name and expression are valid.
    /// </summary>
    public override unsafe string ValidateNameAndExpression(AssocVariable variable, string nameToValidate, string expressionToValidate)
    {
      fixed (char* pName = nameToValidate, pExpression = expressionToValidate)
      {
        char* message = Module1.AssocVariableCallbackValidateNameAndExpression(GetUnmanagedObject(), variable.GetUnmanagedObject(), pName, pExpression);
        // A null message means the native callback found no error; otherwise the text is copied
        // while both strings are still pinned.
        return message == null ? null : new string(message);
      }
    }
  }
}
