using System;
using Microsoft.VisualBasic.CompilerServices;

namespace EvnoTec.ZaldeLix.Runtime;

/// <summary>
/// Base class for running work with a custom catch step. Subclasses supply the worker, the catcher
/// and a filter.
/// </summary>
public abstract class ExceptionFilter
{
    protected abstract void Catcher(Exception ex);

    protected abstract bool Filter(Exception ex);

    protected abstract void InvokeWorker();

    protected ExceptionFilter()
    {
    }

    /// <summary>
    /// Every exception from the worker that Filter accepts goes to Catcher and is not rethrown.
    /// </summary>
    public void Invoke()
    {
        try
        {
            InvokeWorker();
        }
        catch (Exception ex2) when (Filter(ex2))
        {
            // Sets the Visual Basic project error around the Catcher call and clears it
            // afterwards.
            ProjectData.SetProjectError(ex2);
            Catcher(ex2);
            ProjectData.ClearProjectError();
        }
    }
}
