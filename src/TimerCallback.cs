/// <summary>
/// Called by TimerModule when its time is reached.
/// </summary>
public delegate void TimerCallback();
