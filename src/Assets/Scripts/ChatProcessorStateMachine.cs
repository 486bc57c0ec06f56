public class ChatProcessorStateMachine : StateMachine<ChatProcessor, ChatProcessorState> {
	/// <summary>
	/// INITIALIZE leads to AUTHENTICATING, and AUTHENTICATING leads to AUTHED. Completing AUTHED
	/// changes nothing.
	/// </summary>
	public override void OnStateComplete(ChatProcessor owner, ChatProcessorState state) {
		if (state.name == ChatProcessorState.ChatProcessorStateName.INITIALIZE) {
			owner.ChangeState(new ChatProcessorState_Authenticating());
		} else if (state.name == ChatProcessorState.ChatProcessorStateName.AUTHENTICATING) {
			owner.ChangeState(new ChatProcessorState_Authed());
		}
	}
}
