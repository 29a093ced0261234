using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace AndroidSDKUtility
{
	/// <summary>
	/// Runs the tasks that any thread posts on the main thread, in its Update, once each and in the
	/// order posted.
	/// </summary>
	public sealed class UnityDispatcher : MonoSingleton<UnityDispatcher>
	{
		static readonly ConcurrentQueue<Action> tasks = new ConcurrentQueue<Action>();

		/// <summary>
		/// Made as the game loads, before Java can send an event.
		/// </summary>
		[RuntimeInitializeOnLoadMethod]
		static void Create()
		{
			DontDestroyOnLoad(Instance.gameObject);
		}

		public static void PostTask(Action task)
		{
			tasks.Enqueue(task);
		}

		void Update()
		{
			Action task;
			while (tasks.TryDequeue(out task))
			{
				task();
			}
		}
	}
}
