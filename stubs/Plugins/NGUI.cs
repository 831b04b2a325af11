// Stand-in of the NGUI pieces the game uses (ActiveAnimation, AnimationOrTween.Direction, NGUIMath.SpringDampen) for running the game without the engine.
using System;
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1
	}
}

/// <summary>Plays a legacy Animation clip on unscaled time (it runs while the game is paused) and calls
/// onFinished when the clip has reached its end.</summary>
public class ActiveAnimation : MonoBehaviour
{
	public delegate void OnFinished(ActiveAnimation anim);

	public OnFinished onFinished;
	Animation mAnim;
	AnimationOrTween.Direction mLastDirection = AnimationOrTween.Direction.Toggle;
	bool mNotify;
	float mLastRealtime;

	/// <summary>Null when the animation's object is inactive (nothing is played then).</summary>
	public static ActiveAnimation Play(Animation anim, string clipName, AnimationOrTween.Direction playDirection)
	{
		if (anim == null || !anim.gameObject.activeInHierarchy)
		{
			return null;
		}
		ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
		if (aa == null)
		{
			aa = anim.gameObject.AddComponent<ActiveAnimation>();
		}
		aa.mAnim = anim;
		aa.onFinished = null;
		aa.PlayClip(clipName, playDirection);
		return aa;
	}

	/// <summary>Rewinds the clip to its start.</summary>
	public static void Recover(Animation anim, string clipName)
	{
		if (anim == null)
		{
			return;
		}
		foreach (AnimationState state in anim)
		{
			if (string.IsNullOrEmpty(clipName) || state.name == clipName)
			{
				state.time = 0f;
			}
		}
		anim.Sample();
	}

	/// <summary>Rewinds every clip to its start.</summary>
	public static void Recover(Animation anim)
	{
		Recover(anim, null);
	}

	void PlayClip(string clipName, AnimationOrTween.Direction direction)
	{
		enabled = true;
		mAnim.enabled = false;
		mLastRealtime = Time.realtimeSinceStartup;
		if (direction == AnimationOrTween.Direction.Toggle)
		{
			direction = mLastDirection != AnimationOrTween.Direction.Forward ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;
		}
		bool anyClip = string.IsNullOrEmpty(clipName);
		if (anyClip)
		{
			if (!mAnim.isPlaying)
			{
				mAnim.Play();
			}
		}
		else if (!mAnim.IsPlaying(clipName))
		{
			mAnim.Play(clipName);
		}
		foreach (AnimationState state in mAnim)
		{
			if (anyClip || state.name == clipName)
			{
				state.speed = Mathf.Abs(state.speed) * (int)direction;
				if (direction == AnimationOrTween.Direction.Reverse && state.time == 0f)
				{
					state.time = state.length;
				}
				else if (direction == AnimationOrTween.Direction.Forward && state.time == state.length)
				{
					state.time = 0f;
				}
			}
		}
		mLastDirection = direction;
		mNotify = true;
		mAnim.Sample();
	}

	void Update()
	{
		float delta = Mathf.Max(0f, Time.realtimeSinceStartup - mLastRealtime);
		mLastRealtime = Time.realtimeSinceStartup;
		if (delta == 0f)
		{
			return;
		}
		if (mAnim == null)
		{
			enabled = false;
			return;
		}
		bool playing = false;
		foreach (AnimationState state in mAnim)
		{
			if (!mAnim.IsPlaying(state.name))
			{
				continue;
			}
			float move = state.speed * delta;
			state.time += move;
			if (move < 0f)
			{
				if (state.time > 0f)
				{
					playing = true;
				}
				else
				{
					state.time = 0f;
				}
			}
			else if (state.time < state.length)
			{
				playing = true;
			}
			else
			{
				state.time = state.length;
			}
		}
		mAnim.Sample();
		if (playing)
		{
			return;
		}
		enabled = false;
		if (mNotify)
		{
			mNotify = false;
			onFinished?.Invoke(this);
		}
	}
}

public static class NGUIMath
{
	/// <summary>Lets a velocity die away for deltaTime (at most 1 s): the velocity shrinks by the factor
	/// (1 - strength/1000) each millisecond, and the distance it covers meanwhile is returned.</summary>
	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f)
		{
			deltaTime = 1f;
		}
		double perMillisecond = 1.0 - strength * 0.001;
		if (perMillisecond <= 0.0)
		{
			velocity = Vector3.zero;
			return Vector3.zero;
		}
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		double total = Math.Pow(perMillisecond, ms);
		Vector3 covered = perMillisecond < 1.0 ? velocity * (float)((total - 1.0) / Math.Log(perMillisecond)) : velocity * ms;
		velocity = velocity * (float)total;
		return covered * 0.06f;
	}
}
