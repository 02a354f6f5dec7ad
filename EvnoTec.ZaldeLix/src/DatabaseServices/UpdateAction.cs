/*
 * Update decision values: None 0, Ignore 1, UpdateRequired 2, declared out of order.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public enum UpdateAction
    {
        Ignore = 1,
        None = 0,
        UpdateRequired = 2
    }
}
