/*
 * Declares the handler signature for events that pass ObjectDiffEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Internal
{
    public delegate void ObjectDiffEventHandler(object sender, ObjectDiffEventArgs e);
}
