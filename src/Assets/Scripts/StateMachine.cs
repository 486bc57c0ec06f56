// A state of a StateMachine<T, S>: entered, updated each frame, left, and told the owner's messages.
public abstract class FsmState<T> {
	public virtual void Enter(T owner) {}
	public virtual void Update(T owner) {}
	public virtual void Exit(T owner) {}
	public virtual void Message(T owner, string name, object obj) {}
}

// Runs one state of owner T at a time; a subclass picks the state that follows a completed one.
public abstract class StateMachine<T, S> where S : FsmState<T> {
	private T owner;
	private S current;

	/// <summary>
	/// Clears current so Configure's ChangeState exits nothing.
	/// </summary>
	public void Awake() {
		current = null;
	}

	public void Configure(T owner, S initialState) {
		this.owner = owner;
		ChangeState(initialState);
	}

	/// <summary>
	/// The old state exits before the new one enters. A null state stops updates.
	/// </summary>
	public void ChangeState(S state) {
		if (current != null) {
			current.Exit(owner);
		}
		current = state;
		if (current != null) {
			current.Enter(owner);
		}
	}

	public abstract void OnStateComplete(T owner, S state);

	// Updates the current state, and again whichever state it changed to, until one stays.
	public void Update() {
		S s;
		do {
			s = current;
			if (s == null) {
				return;
			}
			s.Update(owner);
		} while (current != s);
	}

	public void Message(string name, object obj) {
		S s = current;
		if (s != null) {
			s.Message(owner, name, obj);
		}
	}
}
