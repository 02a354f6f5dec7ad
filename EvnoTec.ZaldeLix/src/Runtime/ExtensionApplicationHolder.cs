/*
 * Owns an IExtensionApplication's lifetime. The constructor calls Initialize immediately when an
 * application is given, and Dispose(true) calls Terminate.
 */
using System;

namespace EvnoTec.ZaldeLix.Runtime;

internal class ExtensionApplicationHolder : IDisposable
{
    public ExtensionApplicationHolder(IExtensionApplication application)
    {
        if (application != null)
        {
            application.Initialize();
        }

        app_ = application;
    }

    private void TerminateApplication()
    {
        if (app_ != null)
        {
            app_.Terminate();
        }

        // Clearing the reference makes a second Dispose skip Terminate, so each application is
        // terminated at most once.
        app_ = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            TerminateApplication();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private IExtensionApplication? app_;
}
