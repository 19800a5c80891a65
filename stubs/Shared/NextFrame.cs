// Stand-in support shared by the plug-in stand-ins (store, game server): answers delivered on a later frame, as the plug-ins' network and billing callbacks are.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlugInStandIns
{
	/// <summary>
	/// Holds callbacks that must reach the game on a later frame, not inside the call that asked for
	/// them (the game often subscribes or shows a view right after the call). A hidden GameObject's
	/// Update runs each callback once the frame it was queued in has passed.
	/// </summary>
	internal static class NextFrame
	{
		private struct Pending
		{
			public int frame;
			public Action action;
		}

		private static readonly List<Pending> _pending = new List<Pending>();
		private static NextFrameRunner _runner;

		/// <summary>
		/// Queues <paramref name="action"/> to run in the first Update after the current frame.
		/// </summary>
		public static void Run(Action action)
		{
			if (_runner == null)
			{
				GameObject runnerObject = new GameObject("PlugInCallbacks");
				UnityEngine.Object.DontDestroyOnLoad(runnerObject);
				_runner = runnerObject.AddComponent<NextFrameRunner>();
			}
			_pending.Add(new Pending { frame = Time.frameCount, action = action });
		}

		/// <summary>
		/// Runs the callbacks queued before this frame, in the order they were queued. Callbacks they
		/// queue wait for the next frame.
		/// </summary>
		internal static void RunDue()
		{
			int now = Time.frameCount;
			List<Action> due = new List<Action>();
			for (int i = 0; i < _pending.Count; )
			{
				if (_pending[i].frame < now)
				{
					due.Add(_pending[i].action);
					_pending.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
			foreach (Action action in due)
			{
				action();
			}
		}

		/// <summary>
		/// Drops every queued callback and forgets the runner object.
		/// </summary>
		internal static void Reset()
		{
			_pending.Clear();
			_runner = null;
		}
	}

	/// <summary>
	/// The component on the hidden "PlugInCallbacks" object that delivers the queued callbacks.
	/// </summary>
	internal class NextFrameRunner : MonoBehaviour
	{
		private void Update()
		{
			NextFrame.RunDue();
		}
	}

	/// <summary>
	/// For the host and tests only (the game never calls it): forgets what the plug-in stand-ins hold
	/// in memory, as a fresh start of the program would. Call it together with EngineHost.Reset().
	/// Files on disk (the PlayFab accounts file) are kept.
	/// </summary>
	public static class PlugInHost
	{
		/// <summary>
		/// Clears the store's catalogue, balances, event subscribers and test switch, the game
		/// server's session and handlers, the Play Games and Facebook sign-ins, the fetched video
		/// and its test switch, and every callback still waiting for a frame.
		/// </summary>
		public static void Reset()
		{
			NextFrame.Reset();
			Soomla.Store.SoomlaStore.ResetStandIn();
			PlayFab.PlayFabClientAPI.ResetStandIn();
			GooglePlayGames.PlayGamesPlatform.ResetStandIn();
			Facebook.Unity.FB.ResetStandIn();
			Heyzap.RewardedVideo.ResetStandIn();
		}
	}
}
