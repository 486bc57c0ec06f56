using System;
using System.Text;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Byte queue: unread bytes lie between Pos and Len, and Cap is the array size.
/// </summary>
public class NetBuffer {
    public const int BASE_BUFFER_SIZE = 1024;
    private int _cap;
    private int _pos;
    private int _len;
    private byte[] _buf = new byte[BASE_BUFFER_SIZE];

    public NetBuffer() {
        _buf = new byte[BASE_BUFFER_SIZE];
        _cap = BASE_BUFFER_SIZE;
        _pos = 0;
    }

    public NetBuffer(int size) {
        _buf = new byte[size];
        _pos = 0;
        _cap = size;
    }

    public int Cap { get { return _cap; } }
    public int Pos { get { return _pos; } }
    public int Len { get { return _len; } }

    public void append(byte[] bb) {
        append(bb, 0, bb.Length);
    }

    /// <summary>
    /// A negative pos counts from the end, so -3 on a 10-byte array appends the last 3 bytes.
    /// </summary>
    public void append(byte[] bb, int pos) {
        if (pos < 0) {
            pos = bb.Length + pos;
        }
        if (pos < 0) {
            return;
        }
        int len = bb.Length - pos;
        if (len <= 0) {
            return;
        }
        append(bb, pos, len);
    }

    public void append(byte[] bb, int pos, int size) {
        if (pos < 0) {
            return;
        }
        // Size is cut to what bb holds past pos.
        if (bb.Length < size + pos) {
            size = bb.Length - pos;
        }
        if (size <= 0) {
            return;
        }

        // After adjust, _pos is 0, so need is just unread plus new bytes.
        adjust();

        int need = _len + size - _pos;
        if (need > _cap) {
            // Rounds up to the next multiple of 1024, always adding a block: 1500 gives 2048, and
            // 2048 gives 3072.
            _cap = need + BASE_BUFFER_SIZE - (need % BASE_BUFFER_SIZE);
            byte[] newbuf = new byte[_cap];
            Buffer.BlockCopy(_buf, _pos, newbuf, 0, (_len - _pos));
            _buf = newbuf;
        }

        Buffer.BlockCopy(bb, pos, _buf, (_len - _pos), size);
        _len += size;
    }

    /// <summary>
    /// Copies up to size unread bytes without consuming them and returns how many it copied.
    /// </summary>
    public int peek(int size, ref byte[] bb) {
        int got = size;
        if (size > _len - _pos) {
            got = _len - _pos;
        }
        Buffer.BlockCopy(_buf, _pos, bb, 0, got);
        return got;
    }

    /// <summary>
    /// Moves unread bytes to the front so free space is at the end.
    /// </summary>
    public void adjust() {
        if (_pos == 0) {
            return;
        }
        _len = _len - _pos;
        Buffer.BlockCopy(_buf, _pos, _buf, 0, _len);
        _pos = 0;
    }

    /// <summary>
    /// All or nothing: when fewer than size bytes are unread it returns 0 and consumes nothing.
    /// </summary>
    public int get( int size, ref byte[] bb ) {
        int nElementsInBuffer = _len - _pos;
        if (nElementsInBuffer < size) {
            return 0;
        }
        Buffer.BlockCopy(_buf, _pos, bb, 0, size);
        _pos += size;
        return size;
    }

    override public string ToString() {
        return Encoding.UTF8.GetString(_buf, _pos, _len - _pos);
    }
}
