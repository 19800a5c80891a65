// The host's part: what Unity's player would do around the game (start scene 0, run frames, take the player's touches and clicks, show the screen).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
	/// <summary>
	/// Starts the game as the player would and interprets the player's input lines: wait, swipe,
	/// tap, doubletap, press, type, back (the device's Back key), leave and return (the player
	/// leaves the app and comes back), show, quit. Program reads the lines; tests call the same
	/// methods.
	/// </summary>
	public static class GameHost
	{
		/// <summary>
		/// Frames per second of "wait".
		/// </summary>
		public const int FRAMES_PER_SECOND = 60;

		/// <summary>
		/// How far a swipe moves the finger, in pixels of the 1080x1920 screen (InputController
		/// needs more than 60 sideways or 70 up and down).
		/// </summary>
		const float _SWIPE_PIXELS = 300f;

		static bool _quit;

		/// <summary>
		/// True after "quit" or once the game called Application.Quit.
		/// </summary>
		public static bool Ended
		{
			get { return _quit || EngineHost.QuitRequested; }
		}

		/// <summary>
		/// Starts the game from nothing (the engine and the plug-in stand-ins forget what they hold
		/// in memory; saved files stay): registers the assets and both scenes, and loads scene 0
		/// ("Loading"), which loads scene 1 as frames run.
		/// </summary>
		public static void Start()
		{
			_quit = false;
			EngineHost.Reset();
			PlugInStandIns.PlugInHost.Reset();
			Assets.RegisterAll();
			EngineHost.RegisterScene(0, LoadingScene.Build);
			EngineHost.RegisterScene(1, GameScene.Build);
			EngineHost.LoadScene(0);
		}

		/// <summary>
		/// Runs one input line and returns what it prints: the line echoed ("> wait 5") and its
		/// output. Comments (#) and blank lines print nothing.
		/// </summary>
		public static string Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
			{
				return string.Empty;
			}
			StringBuilder output = new StringBuilder();
			output.AppendLine("> " + line);
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words[0])
				{
					case "wait":
						Wait(float.Parse(Argument(words, 1), CultureInfo.InvariantCulture));
						break;
					case "swipe":
						Swipe(Argument(words, 1));
						break;
					case "tap":
						Tap();
						break;
					case "doubletap":
						Tap();
						Tap();
						break;
					case "press":
						output.Append(Press(Argument(words, 1), Argument(words, 2), words.Length > 3 ? string.Join(" ", words, 3, words.Length - 3) : null));
						break;
					case "type":
						output.Append(Type(Argument(words, 1), words.Length > 2 ? string.Join(" ", words, 2, words.Length - 2) : string.Empty));
						break;
					case "back":
						EngineHost.PressKey(KeyCode.Escape);
						Frames(1);
						break;
					case "leave":
						// The player switches to another app: focus goes, then the app pauses.
						EngineHost.SendApplicationFocus(false);
						EngineHost.SendApplicationPause(true);
						Frames(1);
						break;
					case "return":
						EngineHost.SendApplicationPause(false);
						EngineHost.SendApplicationFocus(true);
						Frames(1);
						break;
					case "show":
						output.Append(Show());
						break;
					case "quit":
						_quit = true;
						break;
					default:
						output.AppendLine("unknown command: " + words[0]);
						break;
				}
			}
			catch (ArgumentException e)
			{
				output.AppendLine(e.Message);
			}
			catch (FormatException e)
			{
				output.AppendLine(e.Message);
			}
			return output.ToString();
		}

		static string Argument(string[] words, int index)
		{
			if (words.Length <= index)
			{
				throw new ArgumentException("missing argument for " + words[0]);
			}
			return words[index];
		}

		/// <summary>
		/// Runs seconds of frames, 60 a second, stopping early if the game quits.
		/// </summary>
		public static void Wait(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds * FRAMES_PER_SECOND - 1e-4);
			Frames(frames);
		}

		static void Frames(int count)
		{
			for (int i = 0; i < count && !EngineHost.QuitRequested; i++)
			{
				EngineHost.Step();
			}
		}

		static Vector2 ScreenCenter
		{
			get { return new Vector2(Screen.width / 2f, Screen.height / 2f); }
		}

		/// <summary>
		/// A swipe: the touch begins at the screen's centre, moves past the swipe distance, and
		/// ends, over three frames.
		/// </summary>
		public static void Swipe(string direction)
		{
			Vector2 move;
			switch (direction)
			{
				case "left":
					move = Vector2.left;
					break;
				case "right":
					move = Vector2.right;
					break;
				case "up":
					move = Vector2.up;
					break;
				case "down":
					move = Vector2.down;
					break;
				default:
					throw new ArgumentException("swipe left, right, up or down");
			}
			Vector2 start = ScreenCenter;
			Vector2 end = start + move * _SWIPE_PIXELS;
			EngineHost.BeginTouch(start);
			EngineHost.MoveTouch(end);
			EngineHost.EndTouch(end);
			Frames(3);
		}

		/// <summary>
		/// A tap: the touch begins and ends at the screen's centre, over two frames. As Unity's
		/// event system, it also clicks the full-screen control under it: the dialog's hit area
		/// while a dialog is shown.
		/// </summary>
		public static void Tap()
		{
			EngineHost.BeginTouch(ScreenCenter);
			EngineHost.EndTouch(ScreenCenter);
			GameObject hitArea = FindObject("Canvas/DialogHitArea");
			if (hitArea != null && IsClickable(hitArea))
			{
				Click(hitArea);
			}
			Frames(2);
		}

		/// <summary>
		/// A button click: finds the GameObject (active ones first; a path "A/B" matches the end of
		/// the object's path; "Name[n]" is the n-th of rows sharing a name), which must be a button
		/// that the player can reach (IsClickable); invokes its Button's click listeners, then
		/// calls the button handler of the game component that holds it, on the object or else the
		/// nearest ancestor (the scene's wiring of the button). Only handlers are wired: public
		/// Handle...Clicked and Handle...Button methods, and GoBack. argument is converted to the
		/// parameter's type.
		/// </summary>
		public static string Press(string objectPath, string methodName, string argument)
		{
			GameObject target = FindObject(objectPath);
			if (target == null)
			{
				return "no object named " + objectPath + Environment.NewLine;
			}
			if (!IsClickable(target))
			{
				return objectPath + " takes no click now" + Environment.NewLine;
			}
			if (methodName != "GoBack" && !(methodName.StartsWith("Handle") && (methodName.EndsWith("Clicked") || methodName.EndsWith("Button"))))
			{
				return methodName + " is no button handler" + Environment.NewLine;
			}

			Click(target);
			for (Transform holder = target.transform; holder != null; holder = holder.parent)
			{
				foreach (Component component in holder.GetComponents<Component>())
				{
					if (component == null || component.GetType().Assembly == typeof(GameObject).Assembly)
					{
						continue;
					}
					MethodInfo method = FindMethod(component.GetType(), methodName, argument);
					if (method != null)
					{
						object[] arguments = ConvertArguments(method, argument, component);
						try
						{
							method.Invoke(component, arguments);
						}
						catch (TargetInvocationException e)
						{
							// As Unity does with a click handler that throws: logged, and the
							// game goes on.
							Debug.LogException(e.InnerException);
							return "exception in " + methodName + ": " + e.InnerException.Message + Environment.NewLine;
						}
						return string.Empty;
					}
				}
			}
			return "no public method " + methodName + " on " + objectPath + Environment.NewLine;
		}

		/// <summary>
		/// Invokes the click listeners of the object's buttons.
		/// </summary>
		static void Click(GameObject target)
		{
			foreach (Button button in target.GetComponents<Button>())
			{
				try
				{
					button.onClick.Invoke();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		/// <summary>
		/// As Unity's event system: only a button that is active in the hierarchy, interactable and
		/// on the screen gets a click; none while the game's input blocker is on or under a
		/// CanvasGroup that blocks no raycasts; while a popup is open (or opening or closing) the
		/// overlay covers everything but the topmost popup, and none while it opens or closes.
		/// </summary>
		static bool IsClickable(GameObject target)
		{
			// GetComponents: GetComponent would add a blank Button where there is none.
			Button[] buttons = target.GetComponents<Button>();
			if (!target.activeInHierarchy || buttons.Length == 0 || buttons.Any(b => !b.interactable) || !IsOnScreen(target.transform))
			{
				return false;
			}
			if (Singleton<ViewsManager>.Exists() && Singleton<ViewsManager>.Instance.transform.Find("InputBlocker").gameObject.activeSelf)
			{
				return false;
			}
			Popup topmostPopup = Singleton<PopupsManager>.Exists() ? Singleton<PopupsManager>.Instance.topmostPopup : null;
			if (topmostPopup != null && !target.transform.IsChildOf(topmostPopup.transform))
			{
				return false;
			}
			for (Transform t = target.transform; t != null; t = t.parent)
			{
				foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
				{
					if (!group.blocksRaycasts || !group.interactable)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Whether a control's rectangle overlaps the screen: a canvas's origin is the screen's
		/// centre, and the panels that slide in (start-of-run items, reward buttons) rest beside it.
		/// </summary>
		static bool IsOnScreen(Transform control)
		{
			RectTransform rectTransform = control as RectTransform;
			if (rectTransform == null)
			{
				return true;
			}
			float halfWidth = rectTransform.rect.width / 2f;
			return Math.Abs(control.position.x) - halfWidth < Screen.width / 2f;
		}

		/// <summary>
		/// Typing into a text field: the InputField of the object (found as press finds it) gets
		/// the text in place of what it held.
		/// </summary>
		public static string Type(string objectPath, string text)
		{
			GameObject target = FindObject(objectPath);
			InputField inputField = target != null ? target.GetComponents<InputField>().FirstOrDefault() : null;
			if (inputField == null)
			{
				return "no text field named " + objectPath + Environment.NewLine;
			}
			inputField.text = text;
			return string.Empty;
		}

		/// <summary>
		/// The GameObject at the end of the path, preferring active ones; null if none. Rows of a
		/// list share a name: "Name[n]" takes the n-th active one (from 0), in hierarchy order.
		/// </summary>
		public static GameObject FindObject(string objectPath)
		{
			int index = 0;
			int bracket = objectPath.LastIndexOf('[');
			if (bracket > 0 && objectPath.EndsWith("]") && int.TryParse(objectPath.Substring(bracket + 1, objectPath.Length - bracket - 2), out index))
			{
				objectPath = objectPath.Substring(0, bracket);
			}
			string[] parts = objectPath.Split('/');
			GameObject inactiveMatch = null;
			foreach (GameObject gameObject in SceneTools.AllObjects())
			{
				if (!EndsWithPath(gameObject.transform, parts))
				{
					continue;
				}
				if (gameObject.activeInHierarchy)
				{
					if (index-- == 0)
					{
						return gameObject;
					}
					continue;
				}
				if (inactiveMatch == null)
				{
					inactiveMatch = gameObject;
				}
			}
			return inactiveMatch;
		}

		static bool EndsWithPath(Transform transform, string[] parts)
		{
			Transform current = transform;
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (current == null || current.name != parts[i])
				{
					return false;
				}
				current = current.parent;
			}
			return true;
		}

		static MethodInfo FindMethod(Type type, string methodName, string argument)
		{
			MethodInfo[] candidates = type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
				.Where(m => m.Name == methodName && m.GetParameters().Length <= 1)
				.ToArray();
			if (candidates.Length == 0)
			{
				return null;
			}
			int wanted = argument == null ? 0 : 1;
			MethodInfo exact = candidates.FirstOrDefault(m => m.GetParameters().Length == wanted);
			return exact ?? candidates[0];
		}

		/// <summary>
		/// The method's argument from the text: int, bool, float, string or enum; a component
		/// parameter takes the named object's component (or, with no text, the pressed one's).
		/// </summary>
		static object[] ConvertArguments(MethodInfo method, string argument, Component pressed)
		{
			ParameterInfo[] parameters = method.GetParameters();
			if (parameters.Length == 0)
			{
				return new object[0];
			}
			Type type = parameters[0].ParameterType;
			if (argument == null)
			{
				if (typeof(Component).IsAssignableFrom(type))
				{
					return new object[] { pressed.GetComponent(type) };
				}
				if (parameters[0].HasDefaultValue)
				{
					return new object[] { parameters[0].DefaultValue };
				}
				throw new ArgumentException(method.Name + " needs an argument (" + type.Name + ")");
			}
			if (type == typeof(string))
			{
				return new object[] { argument };
			}
			if (type == typeof(int))
			{
				return new object[] { int.Parse(argument, CultureInfo.InvariantCulture) };
			}
			if (type == typeof(float))
			{
				return new object[] { float.Parse(argument, CultureInfo.InvariantCulture) };
			}
			if (type == typeof(bool))
			{
				return new object[] { bool.Parse(argument) };
			}
			if (type.IsEnum)
			{
				return new object[] { Enum.Parse(type, argument, true) };
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject named = FindObject(argument);
				if (named == null)
				{
					throw new ArgumentException("no object named " + argument);
				}
				return new object[] { named.GetComponent(type) };
			}
			throw new ArgumentException(method.Name + " takes a " + type.Name + ", which a line cannot give");
		}

		/// <summary>
		/// What the screen shows: the open view, during a run the world and the boss, the panels
		/// over it (dialog, tap battle) and the open popups, each with its active Texts (path under
		/// it and text), one per line.
		/// </summary>
		public static string Show()
		{
			StringBuilder output = new StringBuilder();
			View currentView = Singleton<ViewsManager>.Exists() ? Singleton<ViewsManager>.Instance.currentView : null;
			if (currentView != null && currentView.gameObject.activeInHierarchy)
			{
				output.AppendLine("view " + currentView.name);
				AppendTexts(output, currentView.transform);
			}
			else
			{
				output.AppendLine("view (none)");
			}

			// During a run, the world on screen (the level's section, or space) and the boss when
			// it is in view with the state of its fight.
			if (currentView != null && currentView.name == "InGameView" && Singleton<InfiniteObjectManager>.Exists())
			{
				bool inSpace = InfiniteRunner.Player.PlayerController.instance.IsInSpace;
				output.AppendLine("world " + (inSpace ? "space" : Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection.ToString()));
				if (!inSpace && BossController.Instance.gameObject.activeInHierarchy && BossController.Instance.CurrentState != BossController.State.Idle)
				{
					output.AppendLine("boss " + BossController.Instance.CurrentState);
				}
			}

			foreach (string panelName in new[] { "DialogPanel", "TapBattlePanel" })
			{
				GameObject panel = FindObject("Canvas/" + panelName);
				if (panel != null && panel.activeInHierarchy)
				{
					output.AppendLine("panel " + panel.name);
					AppendTexts(output, panel.transform);
				}
			}

			GameObject popupsRoot = GameObject.Find("PopupsUIRoot");
			if (popupsRoot != null)
			{
				Transform root = popupsRoot.transform;
				for (int i = 0; i < root.childCount; i++)
				{
					Transform child = root.GetChild(i);
					if (child.gameObject.activeInHierarchy && child.GetComponents<Popup>().Length > 0)
					{
						output.AppendLine("popup " + child.name);
						AppendTexts(output, child);
					}
				}
			}
			return output.ToString();
		}

		static void AppendTexts(StringBuilder output, Transform under)
		{
			foreach (Text text in under.GetComponentsInChildren<Text>(false))
			{
				if (!text.enabled)
				{
					continue;
				}
				string value = (text.text ?? string.Empty).Replace("\n", "\\n");
				output.AppendLine("  " + SceneTools.PathOf(text.transform, under) + ": " + value);
			}
		}
	}
}
