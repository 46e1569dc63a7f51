using System;
using System.Collections.Generic;

/// <summary>
/// The C++/CLI runtime's support for loading and unloading a mixed-mode module.
/// </summary>
namespace b
{
  internal enum Progress
  {
    NotStarted,
    Started,
    Finished
  }

  /// <summary>
  /// Made on the stack by the module's start (Module1.rc); its first field holds the message of the
  /// stage being loaded.
  /// </summary>
  internal struct LanguageSupport
  {
    internal gl _message;
  }

  /// <summary>
  /// Marks this module, so that aes can find it.
  /// </summary>
  internal class ThisModule
  {
  }

  internal class ModuleLoadException : Exception
  {
    internal ModuleLoadException(string message)
      : base(message)
    {
    }

    internal ModuleLoadException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }

  /// <summary>
  /// Reports a load failure whose clean-up failed too: the first failure is the inner exception.
  /// </summary>
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
      : base(message, innerException)
    {
      NestedException = nestedException;
    }

    internal Exception NestedException { get; }
  }

  /// <summary>
  /// Runs the handlers that modules add, last added first, when the domain unloads or the process
  /// exits, whichever comes first.
  /// </summary>
  internal sealed class ModuleUninitializer
  {
    internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    internal readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

    private ModuleUninitializer()
    {
      AppDomain.CurrentDomain.DomainUnload += Uninitialize;
      AppDomain.CurrentDomain.ProcessExit += Uninitialize;
    }

    internal void AddHandler(EventHandler handler)
    {
      lock (handlers)
      {
        handlers.Push(handler);
      }
    }

    private void Uninitialize(object sender, EventArgs e)
    {
      lock (handlers)
      {
        while (handlers.Count != 0)
        {
          handlers.Pop()(sender, e);
        }
      }
    }
  }
}
