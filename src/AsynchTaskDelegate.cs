/// <summary>
/// Called on the worker thread when an AbsAsynchTask has run.
/// </summary>
public delegate void AsynchTaskDelegate(AbsAsynchTask task);
