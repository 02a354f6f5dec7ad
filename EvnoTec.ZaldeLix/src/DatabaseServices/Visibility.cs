/*
 * Visible is zero, so default(Visibility) is Visible; Invisible is one.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDb::Visibility")]
    public enum Visibility
    {
        Visible = 0,
        Invisible = 1
    }
}
