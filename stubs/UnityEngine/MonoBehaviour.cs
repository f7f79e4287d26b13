// Engine stand-in (plain, not the engine): a script, with coroutines and Invoke run by EngineHost's frames.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		// What waits, and the host time at which it goes on.
		private readonly List<KeyValuePair<IEnumerator, float>> _coroutines = new List<KeyValuePair<IEnumerator, float>>();
		private readonly List<KeyValuePair<string, float>> _invokes = new List<KeyValuePair<string, float>>();

		/// <summary>
		/// Runs to the first yield at once; WaitForSeconds goes on once its time has passed, anything
		/// else on the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds lWait = routine.Current as WaitForSeconds;
				_coroutines.Add(new KeyValuePair<IEnumerator, float>(routine, EngineHost.time + (lWait == null ? 0f : lWait.seconds)));
			}
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)call(methodName));
		}

		public void StopAllCoroutines()
		{
			_coroutines.Clear();
		}

		public void Invoke(string methodName, float time)
		{
			_invokes.Add(new KeyValuePair<string, float>(methodName, EngineHost.time + time));
		}

		internal void tick()
		{
			foreach (KeyValuePair<IEnumerator, float> lRoutine in _coroutines.ToArray())
			{
				if (lRoutine.Value <= EngineHost.time + EngineHost.EPSILON && _coroutines.Remove(lRoutine))
				{
					StartCoroutine(lRoutine.Key);
				}
			}
			foreach (KeyValuePair<string, float> lInvoke in _invokes.ToArray())
			{
				if (lInvoke.Value <= EngineHost.time + EngineHost.EPSILON && _invokes.Remove(lInvoke))
				{
					call(lInvoke.Key);
				}
			}
		}

		/// <summary>
		/// Calls this script's method of that name, public or not, passing the value when it takes one.
		/// </summary>
		internal object call(string pName, object pValue = null)
		{
			for (System.Type t = GetType(); !destroyed && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo lMethod in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int lCount = lMethod.GetParameters().Length;
					if (lMethod.Name == pName && lCount < 2)
					{
						try
						{
							return lMethod.Invoke(this, lCount == 0 ? null : new object[] { pValue });
						}
						catch (TargetInvocationException e)
						{
							ExceptionDispatchInfo.Capture(e.InnerException).Throw();
						}
					}
				}
			}
			return null;
		}
	}
}
