namespace ixrarix.mte.logging {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Ordered from quietest to most detailed: a threshold passes every severity at or below it, so
/// None passes nothing.
/// </summary>
public enum Severity {
  None = 0,
  Fatal = 1,
  Error = 2,
  Warning = 3,
  Info = 4,
  Debug = 5,
  Verbose = 6
}

/// <summary>
/// Director class: the engine calls write on the managed object through the delegate connected in
/// the constructor, possibly from its own threads. Keep the appender alive while the engine may log.
/// </summary>
public class ILogAppender : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogAppender(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogAppender obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogAppender() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_logging_ILogAppender(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void write(Severity severity, string message) {
  }

  public ILogAppender() : this(mte_csharpPINVOKE.new_mte_logging_ILogAppender(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigDelegate0 = new SwigDelegateILogAppender_0(SwigDirectorMethodwrite);
    mte_csharpPINVOKE.mte_logging_ILogAppender_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorMethodwrite(int severity, string message) {
    write((Severity)severity, message);
  }

  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void SwigDelegateILogAppender_0(int severity, string message);

  private SwigDelegateILogAppender_0 swigDelegate0;
}

}
