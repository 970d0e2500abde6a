/// <summary>
/// Base for tasks that subclasses run through Execute. A subclass calls Callback to pass itself to
/// the delegate given at construction, and IsOK carries its success flag.
/// </summary>
public abstract class AbsAsynchTask {
	
	protected AsynchTaskDelegate asynchTaskDele;

	protected bool isOK;

	public AbsAsynchTask(AsynchTaskDelegate asynchTaskDelegate) {
		this.asynchTaskDele = asynchTaskDelegate;
	}
	public abstract void Execute();

	protected void Callback(){
		if (asynchTaskDele != null) {
			asynchTaskDele(this);
		}
	}

	public bool IsOK {
		get {
			return isOK;
		}
		set {
			isOK = value;
		}
	}

	public AsynchTaskDelegate AsynchTaskDele {
		get {
			return asynchTaskDele;
		}
	}
}
