// Stand-in for Unity's Animator: parameters and a small state graph (given by the host) whose state times advance each frame and whose StateMachineBehaviours are called; nothing is posed.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Which clock an Animator follows: UnscaledTime keeps running while Time.timeScale is 0.
	/// </summary>
	public enum AnimatorUpdateMode
	{
		Normal = 0,
		UnscaledTime = 2
	}

	/// <summary>
	/// How a transition condition tests its parameter (Unity's values).
	/// </summary>
	public enum AnimatorConditionMode
	{
		If = 1,
		IfNot = 2,
		Greater = 3,
		Equals = 6
	}

	/// <summary>
	/// A snapshot of the state an Animator layer is in.
	/// </summary>
	public struct AnimatorStateInfo
	{
		internal string _shortName;
		internal string _fullPath;
		internal float _normalizedTime;

		/// <summary>
		/// Whether the state's name ("END") or full path ("Base Layer.END") is the given one.
		/// </summary>
		public bool IsName(string name)
		{
			return _shortName != null && (name == _shortName || name == _fullPath);
		}

		/// <summary>
		/// Time in the state in loops of its length: 0.5 is halfway through the first loop, 1.5
		/// halfway through the second.
		/// </summary>
		public float normalizedTime
		{
			get { return _normalizedTime; }
		}
	}

	/// <summary>
	/// A script attached to an Animator state (or sub-state machine); its hooks are called as the
	/// state is entered, each frame while it is current, and when it is left.
	/// </summary>
	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
		}

		/// <summary>
		/// A copy for one Animator, as Unity gives each Animator its own behaviours: a new object of
		/// the same type with the fields of the types below StateMachineBehaviour copied.
		/// </summary>
		internal StateMachineBehaviour CopyForAnimator()
		{
			StateMachineBehaviour copy = (StateMachineBehaviour)Activator.CreateInstance(GetType(), true);
			for (Type type = GetType(); type != typeof(StateMachineBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					field.SetValue(copy, field.GetValue(this));
				}
			}
			return copy;
		}
	}

	/// <summary>
	/// What an Animator plays.
	/// </summary>
	public class RuntimeAnimatorController : Object
	{
	}

	/// <summary>
	/// One condition of a transition: a bool parameter set or not, or an int or float
	/// parameter compared with a threshold.
	/// </summary>
	public sealed class AnimatorCondition
	{
		public readonly AnimatorConditionMode mode;
		public readonly float threshold;
		public readonly string parameter;

		public AnimatorCondition(AnimatorConditionMode mode, float threshold, string parameter)
		{
			this.mode = mode;
			this.threshold = threshold;
			this.parameter = parameter;
		}

		/// <summary>
		/// The bool is true.
		/// </summary>
		public static AnimatorCondition If(string parameter)
		{
			return new AnimatorCondition(AnimatorConditionMode.If, 0f, parameter);
		}

		public static AnimatorCondition IfNot(string parameter)
		{
			return new AnimatorCondition(AnimatorConditionMode.IfNot, 0f, parameter);
		}

		public static AnimatorCondition Greater(string parameter, float threshold)
		{
			return new AnimatorCondition(AnimatorConditionMode.Greater, threshold, parameter);
		}

		/// <summary>
		/// The int parameter equals the value.
		/// </summary>
		public static AnimatorCondition Equal(string parameter, int value)
		{
			return new AnimatorCondition(AnimatorConditionMode.Equals, value, parameter);
		}

		internal bool Holds(Animator.Parameters parameters)
		{
			float value = parameters.Get(parameter);
			switch (mode)
			{
				case AnimatorConditionMode.If:
					return value != 0f;
				case AnimatorConditionMode.IfNot:
					return value == 0f;
				case AnimatorConditionMode.Greater:
					return value > threshold;
				default:
					return Mathf.RoundToInt(value) == Mathf.RoundToInt(threshold);
			}
		}
	}

	/// <summary>
	/// A state of an AnimatorController: a name (a path such as "Jump/JumpUp" puts it in the
	/// sub-state machine "Jump"), a length in seconds, whether it loops, and its behaviours.
	/// </summary>
	public sealed class AnimatorState
	{
		public readonly string name;
		public readonly float length;
		public readonly bool loop;
		internal readonly StateMachineBehaviour[] _behaviours;
		internal readonly List<AnimatorStateTransition> _transitions = new List<AnimatorStateTransition>();
		internal readonly string _shortName;
		internal readonly string _fullPath;
		/// <summary>The sub-state machine paths holding the state, outermost first.</summary>
		internal readonly string[] _machines;

		internal AnimatorState(string name, float length, bool loop, StateMachineBehaviour[] behaviours)
		{
			this.name = name;
			this.length = length;
			this.loop = loop;
			_behaviours = behaviours ?? new StateMachineBehaviour[0];
			string[] parts = name.Split('/');
			_shortName = parts[parts.Length - 1];
			_fullPath = "Base Layer." + string.Join(".", parts);
			_machines = new string[parts.Length - 1];
			for (int i = 0; i < _machines.Length; i++)
			{
				_machines[i] = string.Join("/", parts, 0, i + 1);
			}
		}
	}

	/// <summary>
	/// A transition to a state: when all its conditions hold and, if it has an exit time, once the
	/// source state's normalized time reaches it (each loop, for an exit time under 1 in a looping
	/// state).
	/// </summary>
	public sealed class AnimatorStateTransition
	{
		public readonly AnimatorState destination;
		public readonly float exitTime;
		public readonly AnimatorCondition[] conditions;

		internal AnimatorStateTransition(AnimatorState destination, float exitTime, AnimatorCondition[] conditions)
		{
			this.destination = destination;
			this.exitTime = exitTime;
			this.conditions = conditions ?? new AnimatorCondition[0];
		}
	}

	/// <summary>
	/// The host's state graph for Animators (one layer): states, sub-state machines with their
	/// behaviours, transitions between states and from any state. The default state is the first
	/// added unless set.
	/// </summary>
	public class AnimatorController : RuntimeAnimatorController
	{
		internal readonly List<AnimatorState> _states = new List<AnimatorState>();
		internal readonly List<AnimatorStateTransition> _anyStateTransitions = new List<AnimatorStateTransition>();
		internal readonly Dictionary<string, StateMachineBehaviour[]> _machineBehaviours = new Dictionary<string, StateMachineBehaviour[]>();
		internal readonly Dictionary<string, float> _parameterDefaults = new Dictionary<string, float>();
		private AnimatorState _defaultState;

		public AnimatorController()
		{
		}

		public AnimatorController(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The state an Animator starts in (and returns to when it is reset).
		/// </summary>
		public AnimatorState defaultState
		{
			get { return _defaultState; }
			set { _defaultState = value; }
		}

		/// <summary>
		/// Declares a parameter's starting value (parameters not declared start at 0 / false).
		/// </summary>
		public void AddParameter(string name, float defaultValue)
		{
			_parameterDefaults[name] = defaultValue;
		}

		/// <summary>
		/// Adds a state; a name with '/' places it in a sub-state machine.
		/// </summary>
		public AnimatorState AddState(string name, float length, bool loop, params StateMachineBehaviour[] behaviours)
		{
			AnimatorState state = new AnimatorState(name, length, loop, behaviours);
			_states.Add(state);
			if (_defaultState == null)
			{
				_defaultState = state;
			}
			return state;
		}

		/// <summary>
		/// Gives behaviours to the sub-state machine at the path ("Jump", "Run/Idle"): they get
		/// OnStateMachineEnter/Exit when it is entered or left, and the state hooks of every state in
		/// it.
		/// </summary>
		public void AddStateMachine(string path, params StateMachineBehaviour[] behaviours)
		{
			_machineBehaviours[path] = behaviours ?? new StateMachineBehaviour[0];
		}

		/// <summary>
		/// A transition from one state to another; exitTime -1 means none.
		/// </summary>
		public AnimatorStateTransition AddTransition(string from, string to, float exitTime, params AnimatorCondition[] conditions)
		{
			AnimatorStateTransition transition = new AnimatorStateTransition(GetState(to), exitTime, conditions);
			GetState(from)._transitions.Add(transition);
			return transition;
		}

		/// <summary>
		/// A transition from whichever state is current (but not to itself), tried before the
		/// current state's own.
		/// </summary>
		public AnimatorStateTransition AddAnyStateTransition(string to, params AnimatorCondition[] conditions)
		{
			AnimatorStateTransition transition = new AnimatorStateTransition(GetState(to), -1f, conditions);
			_anyStateTransitions.Add(transition);
			return transition;
		}

		/// <summary>
		/// The state with the path, or with the short name when no path matches; null if none.
		/// </summary>
		public AnimatorState FindState(string name)
		{
			foreach (AnimatorState state in _states)
			{
				if (state.name == name || state._fullPath == name)
				{
					return state;
				}
			}
			foreach (AnimatorState state in _states)
			{
				if (state._shortName == name)
				{
					return state;
				}
			}
			return null;
		}

		private AnimatorState GetState(string name)
		{
			AnimatorState state = FindState(name);
			if (state == null)
			{
				throw new ArgumentException("No state named " + name + " in " + this.name);
			}
			return state;
		}
	}

	/// <summary>
	/// Keeps its parameters and runs its controller's state graph (layer 0): each frame the state's
	/// time advances (in unscaled time when updateMode is UnscaledTime, times speed), the first
	/// transition that may fire is taken, and the behaviours are called. Turning the Animator off
	/// and on again resets it, as Unity does.
	/// </summary>
	public class Animator : Behaviour
	{
		private RuntimeAnimatorController _controller;
		private AnimatorUpdateMode _updateMode;
		private float _speed = 1f;
		[NonSerialized]
		private Runtime _runtime;

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return _controller; }
			set
			{
				_controller = value;
				_runtime = null;
			}
		}

		public AnimatorUpdateMode updateMode
		{
			get { return _updateMode; }
			set { _updateMode = value; }
		}

		/// <summary>
		/// How fast the state's time runs; 0 holds it.
		/// </summary>
		public float speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		public void SetBool(string name, bool value)
		{
			State.parameters.Set(name, value ? 1f : 0f);
		}

		public void SetFloat(string name, float value)
		{
			State.parameters.Set(name, value);
		}

		public void SetInteger(string name, int value)
		{
			State.parameters.Set(name, value);
		}

		/// <summary>
		/// As Play: the fade takes no time here.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			GoTo(stateName, normalizedTime);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			Runtime runtime = State;
			if (runtime.current == null)
			{
				return new AnimatorStateInfo();
			}
			return runtime.Info(runtime.current);
		}

		/// <summary>
		/// Always false: transitions here take no time.
		/// </summary>
		public bool IsInTransition(int layerIndex)
		{
			return false;
		}

		/// <summary>
		/// Unity's hash of a state or parameter name (a CRC-32 of its text).
		/// </summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
				}
			}
			return unchecked((int)~crc);
		}

		/// <summary>
		/// Turning the Animator (or its object) off drops its parameters and current state, as Unity
		/// does; the default state is entered again at its next update.
		/// </summary>
		internal override void EngineDisable()
		{
			_runtime = null;
		}

		internal override void EngineUpdate(float deltaTime, float unscaledDeltaTime)
		{
			Runtime runtime = State;
			if (runtime.graph == null)
			{
				return;
			}
			if (runtime.current == null)
			{
				if (runtime.graph.defaultState == null)
				{
					return;
				}
				runtime.Enter(runtime.graph.defaultState, 0f);
				if (runtime != _runtime)
				{
					return;
				}
			}
			float delta = (_updateMode == AnimatorUpdateMode.UnscaledTime ? unscaledDeltaTime : deltaTime) * _speed;
			runtime.Advance(delta);
		}

		private void GoTo(string stateName, float normalizedTime)
		{
			Runtime runtime = State;
			AnimatorState state = runtime.graph != null ? runtime.graph.FindState(stateName) : null;
			if (state == null)
			{
				Debug.LogWarning("Animator.GotoState: State could not be found: " + stateName);
				return;
			}
			float start = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
			runtime.Switch(state, start);
		}

		/// <summary>
		/// This Animator's runtime state, made afresh for a copy made by Instantiate (whose fields
		/// were copied from the original).
		/// </summary>
		private Runtime State
		{
			get
			{
				if (_runtime == null || !ReferenceEquals(_runtime.owner, this))
				{
					_runtime = new Runtime(this, _controller as AnimatorController);
				}
				return _runtime;
			}
		}

		/// <summary>
		/// Parameter values by name; bools are 0 or 1.
		/// </summary>
		internal sealed class Parameters
		{
			private readonly Dictionary<string, float> _values = new Dictionary<string, float>();

			internal Parameters(AnimatorController graph)
			{
				if (graph != null)
				{
					foreach (KeyValuePair<string, float> pair in graph._parameterDefaults)
					{
						_values[pair.Key] = pair.Value;
					}
				}
			}

			public float Get(string name)
			{
				float value;
				return _values.TryGetValue(name, out value) ? value : 0f;
			}

			public void Set(string name, float value)
			{
				_values[name] = value;
			}
		}

		/// <summary>
		/// The live part of an Animator: parameters, current state and time, and its own copies of
		/// the behaviours.
		/// </summary>
		private sealed class Runtime
		{
			public readonly Animator owner;
			public readonly AnimatorController graph;
			public readonly Parameters parameters;
			public AnimatorState current;
			public float time;
			private readonly Dictionary<object, StateMachineBehaviour[]> _behaviourCopies = new Dictionary<object, StateMachineBehaviour[]>();

			public Runtime(Animator owner, AnimatorController graph)
			{
				this.owner = owner;
				this.graph = graph;
				parameters = new Parameters(graph);
			}

			public AnimatorStateInfo Info(AnimatorState state)
			{
				AnimatorStateInfo info = new AnimatorStateInfo();
				info._shortName = state._shortName;
				info._fullPath = state._fullPath;
				info._normalizedTime = NormalizedTime(state, time);
				return info;
			}

			private static float NormalizedTime(AnimatorState state, float t)
			{
				return state.length > 0f ? t / state.length : (t > 0f ? 1f : 0f);
			}

			/// <summary>
			/// Moves time on, takes the first transition that may fire, else calls OnStateUpdate.
			/// </summary>
			public void Advance(float delta)
			{
				AnimatorState state = current;
				float previous = NormalizedTime(state, time);
				time += delta;
				float now = NormalizedTime(state, time);
				AnimatorStateTransition chosen = null;
				foreach (AnimatorStateTransition transition in graph._anyStateTransitions)
				{
					if (transition.destination != state && ConditionsHold(transition))
					{
						chosen = transition;
						break;
					}
				}
				if (chosen == null)
				{
					foreach (AnimatorStateTransition transition in state._transitions)
					{
						if (ExitTimeReached(state, transition.exitTime, previous, now) && ConditionsHold(transition))
						{
							chosen = transition;
							break;
						}
					}
				}
				if (chosen != null)
				{
					Switch(chosen.destination, 0f);
					return;
				}
				AnimatorStateInfo info = Info(state);
				foreach (StateMachineBehaviour behaviour in BehavioursOf(state))
				{
					behaviour.OnStateUpdate(owner, info, 0);
					if (owner._runtime != this || current != state)
					{
						return;
					}
				}
			}

			private static bool ExitTimeReached(AnimatorState state, float exitTime, float previous, float now)
			{
				if (exitTime < 0f)
				{
					return true;
				}
				if (state.loop && exitTime < 1f)
				{
					// Crossed exitTime + k for some whole k during this frame.
					return Mathf.Floor(now - exitTime) > Mathf.Floor(previous - exitTime) || (previous <= 0f && exitTime <= 0f);
				}
				return now >= exitTime;
			}

			private bool ConditionsHold(AnimatorStateTransition transition)
			{
				foreach (AnimatorCondition condition in transition.conditions)
				{
					if (!condition.Holds(parameters))
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// The first state: its sub-state machines and then the state are entered.
			/// </summary>
			public void Enter(AnimatorState state, float normalizedTime)
			{
				current = state;
				time = normalizedTime * state.length;
				AnimatorStateInfo info = Info(state);
				foreach (string machine in state._machines)
				{
					foreach (StateMachineBehaviour behaviour in Copies(machine, MachineBehaviours(machine)))
					{
						behaviour.OnStateMachineEnter(owner, StringToHash("Base Layer." + machine.Replace('/', '.')));
					}
				}
				foreach (StateMachineBehaviour behaviour in BehavioursOf(state))
				{
					behaviour.OnStateEnter(owner, info, 0);
				}
			}

			/// <summary>
			/// Leaves the current state (OnStateExit, then OnStateMachineExit of the machines left)
			/// and enters the next (OnStateMachineEnter of the machines entered, then OnStateEnter).
			/// </summary>
			public void Switch(AnimatorState next, float normalizedTime)
			{
				AnimatorState previous = current;
				if (previous == null)
				{
					Enter(next, normalizedTime);
					return;
				}
				AnimatorStateInfo previousInfo = Info(previous);
				foreach (StateMachineBehaviour behaviour in BehavioursOf(previous))
				{
					behaviour.OnStateExit(owner, previousInfo, 0);
				}
				current = next;
				time = normalizedTime * next.length;
				foreach (string machine in next._machines)
				{
					if (Array.IndexOf(previous._machines, machine) < 0)
					{
						foreach (StateMachineBehaviour behaviour in Copies(machine, MachineBehaviours(machine)))
						{
							behaviour.OnStateMachineEnter(owner, StringToHash("Base Layer." + machine.Replace('/', '.')));
						}
					}
				}
				AnimatorStateInfo info = Info(next);
				foreach (StateMachineBehaviour behaviour in BehavioursOf(next))
				{
					behaviour.OnStateEnter(owner, info, 0);
				}
			}

			private StateMachineBehaviour[] MachineBehaviours(string machine)
			{
				StateMachineBehaviour[] behaviours;
				return graph._machineBehaviours.TryGetValue(machine, out behaviours) ? behaviours : new StateMachineBehaviour[0];
			}

			/// <summary>
			/// The behaviours called for a state: those of the machines holding it, outermost first,
			/// then its own.
			/// </summary>
			private List<StateMachineBehaviour> BehavioursOf(AnimatorState state)
			{
				List<StateMachineBehaviour> list = new List<StateMachineBehaviour>();
				foreach (string machine in state._machines)
				{
					list.AddRange(Copies(machine, MachineBehaviours(machine)));
				}
				list.AddRange(Copies(state, state._behaviours));
				return list;
			}

			private StateMachineBehaviour[] Copies(object key, StateMachineBehaviour[] originals)
			{
				StateMachineBehaviour[] copies;
				if (!_behaviourCopies.TryGetValue(key, out copies))
				{
					copies = new StateMachineBehaviour[originals.Length];
					for (int i = 0; i < originals.Length; i++)
					{
						copies[i] = originals[i].CopyForAnimator();
					}
					_behaviourCopies[key] = copies;
				}
				return copies;
			}
		}
	}
}
