/*
 * Keeps a process-wide stack of cleanup delegates and invokes them when the current AppDomain
 * unloads or the process exits. The static constructor creates the single instance, and that
 * instance's constructor subscribes one handler to both events. AddHandler pushes delegates under
 * a shared lock. Enumerating a Stack yields the last pushed item first, so cleanups run in reverse
 * order of registration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

#pragma warning disable 1591

namespace b
{
internal class ModuleUninitializer : Stack
{
    internal static ModuleUninitializer _ModuleUninitializer;

    [SecurityCritical]
    static ModuleUninitializer()
    {
        _ModuleUninitializer = new ModuleUninitializer();
    }

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
        EventHandler eventHandler = new EventHandler(SingletonDomainUnload);
        AppDomain.CurrentDomain.DomainUnload += eventHandler;
        // The same handler is attached to both events, so whichever fires first runs the
        // registered cleanups.
        AppDomain.CurrentDomain.ProcessExit += eventHandler;
    }

    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler)
    {
        lock (@lock)
        {
            // Prepares the delegate in advance so it can run during shutdown without further
            // compilation.
            RuntimeHelpers.PrepareDelegate(handler);
            Push(handler);
        }
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(Object source, EventArgs arguments)
    {
        // The stack is never popped, so if both events fire, every handler runs once per event.
        lock (@lock)
        {
            foreach (EventHandler handle in this)
            {
                handle(source, arguments);
            }
        }
    }

    /// <summary>
    /// Static lock object shared by AddHandler and the unload callback. Its field initializer runs
    /// before the static constructor body.
    /// </summary>
    private static Object @lock = new Object();
}
}

#pragma warning restore 1591
