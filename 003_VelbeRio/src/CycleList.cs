/*
 * Tracks only the start slot and the occupied count of a fixed-capacity ring. The elements live
 * elsewhere, and callers use GetIndex to turn a logical offset into a slot.
 */
using UnityEngine;
// 循环队列。
using VelbeRio.Table;


public class CycleList {
	private int _start;
	private int _count;
	private int _max;
	
	// count：第一次填入数量
	// max：队列上限
	public CycleList(int count, int max) {
		_start = 0;
		_count = 0;
		_max = max;
		AddPoints(count);
	}
	
	public int Count {
		set {
			_count = value;
		}
		get {
			return _count;
		}
	}
	public int Remaining {
		get {
			return _max - _count;
		}
	}
	public void RemoveHead(int count) {
		_start = (_start + count) % _max;
		_count = Mathf.Max(0, _count - count);
	}
	public void RemoveTail(int count) {
		_count = Mathf.Max(0, _count - count);
	}
	// 返回成功添加的数量
	public int AddPoints(int count) {
		if (_count + count > _max) {
			count = _max - _count;
		}
		_count += count;
		return count;
	}
	public int GetIndex(int count) {
		if (count < _count) {
			// For example, with max 5 and start 3, offset 3 maps to (3+3)%5 = 1; any offset at or
			// past Count returns 0.
			return (_start + count) % _max;
		}
		return 0;
	}
}
