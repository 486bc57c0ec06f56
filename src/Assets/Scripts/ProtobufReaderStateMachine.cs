public class ProtobufReaderStateMachine : StateMachine<ProtobufReader, ReaderState> {
	/// <summary>
	/// Alternates states: length, then data, then length again.
	/// </summary>
	public override void OnStateComplete(ProtobufReader owner, ReaderState state) {
		if (state.name == ReaderState.ReaderStateName.NEED_LENGTH) {
			owner.ChangeState(new ReaderState_NeedData());
		} else {
			owner.ChangeState(new ReaderState_NeedLength());
		}
	}
}
