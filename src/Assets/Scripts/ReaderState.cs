using System;
using UnityEngine;

public abstract class ReaderState : FsmState<ProtobufReader> {
	public enum ReaderStateName {
		NEED_LENGTH,
		NEED_DATA
	}

	public readonly ReaderStateName name;

	protected ReaderState(ReaderStateName name) {
		this.name = name;
	}
}

// Waits for the 2-byte length of the next packet.
public class ReaderState_NeedLength : ReaderState {
	public ReaderState_NeedLength() : base(ReaderStateName.NEED_LENGTH) {}

	public override void Update(ProtobufReader owner) {
		int len = owner.GetPacketLengthFromBuffer();
		// A zero or negative length keeps this state, though its two bytes are already consumed.
		if (len > 0) {
			owner.CurrPacketLen = len;
			owner.OnStateComplete(this);
		}
	}
}

// Waits for the whole packet and hands it to the connection controller.
public class ReaderState_NeedData : ReaderState {
	private byte[] data;

	public ReaderState_NeedData() : base(ReaderStateName.NEED_DATA) {}

	public override void Enter(ProtobufReader owner) {
		// CurrPacketLen is set before the change of state, so it sizes the buffer.
		data = new byte[owner.CurrPacketLen];
	}

	public override void Update(ProtobufReader owner) {
		if (owner.GetPacketDataFromBuffer(ref data) != data.Length) {
			return;
		}
		// Reset before dispatch. A bad packet is logged and skipped, so reading goes on with the
		// next length.
		owner.CurrPacketLen = -1;
		try {
			NetConnectionController.Instance.SubmitPayloadData(owner.ConnectionId, data, data.Length);
		} catch (Exception e) {
			Debug.LogError("reader: bad packet on connection " + owner.ConnectionId + ": " + e.Message);
		}
		owner.OnStateComplete(this);
	}
}
