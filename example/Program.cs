// Starts the game as the engine would and turns typed commands into button presses; see README.md.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// The first argument is the starting scene, defaulting to Title; the second is the prefs file,
	/// defaulting to prefs.txt. Commands are read one line at a time until end of input or "quit".
	/// </summary>
	public static int Main(string[] args)
	{
		// UTF-8 output lets the Japanese text print unaltered.
		Console.OutputEncoding = Encoding.UTF8;
		GameScenes.Register();
		// A relative prefs path is resolved against the working directory at start.
		EngineHost.Start(args.Length > 0 ? args[0] : "Title", Path.GetFullPath(args.Length > 1 ? args[1] : "prefs.txt"));
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Only a line that is exactly "quit" after trimming ends the loop.
			if (line.Trim() == "quit") break;
			Run(line);
		}
		EngineHost.Quit();
		return 0;
	}

	/// <summary>
	/// Diagnostics go to standard error, which keeps standard output for show's results.
	/// </summary>
	static void Say(string message) { Console.Error.WriteLine(message); }

	public static void Run(string line)
	{
		// Only the first space splits, so rest keeps its spaces. For example, "click PopupManager
		// HandlerClickPopup" gives rest "PopupManager HandlerClickPopup", which Click receives as
		// two words.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
		switch (words[0]) {
		case "": break;
		case "click": Click(rest.Split(' ', 3)); break;
		case "type":
			// The object name is the first word, and the remaining text, spaces included, is typed
			// into the field. If no text follows, an empty string is typed.
			string[] typed = rest.Split(' ', 2);
			InputField field = Find(typed[0])?.GetComponent<InputField>();
			if (field == null) Say("no input field: " + typed[0]);
			else field.Type(typed.Length > 1 ? typed[1] : string.Empty);
			break;
		case "gui":
			GUI.Press(rest);
			EngineHost.Frame();
			break;
		// The invariant culture means "0.5" parses as half a second whatever the machine's locale.
		case "wait": EngineHost.Advance(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
		case "pause": EngineHost.Pause(true); break;
		case "resume": EngineHost.Pause(false); break;
		case "show":
			if (rest.Length > 0) ShowObject(rest);
			else Show();
			break;
		default: Say("unknown command: " + line); break;
		}
	}

	static GameObject Find(string name)
	{
		// An active object with the name is preferred; otherwise the first inactive one is used,
		// and null is returned when no object has the name.
		return EngineHost.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? EngineHost.Objects.FirstOrDefault(o => o.name == name);
	}

	static string OneLine(string text) { return text.Replace("\n", " / "); }

	/// <summary>Calls a public method of a component, as a button's OnClick does.</summary>
	static void Click(string[] words)
	{
		Component target = EngineHost.Objects.Where(o => o.activeInHierarchy)
			.Select(o => o.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == words[0])).FirstOrDefault(c => c != null);
		if (target == null || words.Length < 2) {
			Say("no active component: " + string.Join(" ", words));
			return;
		}
		// PurchaseSuccess is the store's answer to BuyProduct and RestorePurchase, not a button: only the store grants a purchase.
		foreach (MethodInfo m in target.GetType().GetMethods().Where(m => m.Name == words[1] && !(target is PurchaseManager && m.Name == nameof(PurchaseManager.PurchaseSuccess)))) {
			ParameterInfo[] ps = m.GetParameters();
			object[] values;
			// With no argument, a parameterless method runs, or a one-parameter method gets its
			// type's default value, such as 0, false or null.
			if (ps.Length == 0 && words.Length == 2) {
				values = null;
			} else if (ps.Length == 1 && words.Length == 2) {
				values = new object[] { ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null };
			} else if (ps.Length == 1 && (ps[0].ParameterType == typeof(int) || ps[0].ParameterType == typeof(bool) || ps[0].ParameterType == typeof(string))) {
				// Only int, bool and string accept a typed argument; for example, "click X M 12"
				// passes 12 to an int parameter.
				values = new object[] { Convert.ChangeType(words[2], ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
			} else {
				continue;
			}
			try {
				m.Invoke(target, values);
			} catch (TargetInvocationException e) {
				// An exception thrown inside the method is logged, and the command still counts as
				// handled.
				Debug.LogException(e.InnerException);
			}
			return;
		}
		// Reached when no public method of that name fits the number and type of the words given.
		Say("no method: " + string.Join(" ", words));
	}

	static void Show()
	{
		// Only enabled Text components on active objects are printed, in EngineHost.Objects order,
		// followed by the GUI labels.
		foreach (GameObject o in EngineHost.Objects.Where(o => o.activeInHierarchy)) {
			Text text = o.GetComponent<Text>();
			if (text != null && text.enabled) Console.WriteLine(o.name + ": " + OneLine(text.text));
		}
		foreach (string label in GUI.Labels) Console.WriteLine("[" + label + "]");
	}

	static void ShowObject(string name)
	{
		GameObject o = Find(name);
		if (o == null) {
			Say("no object: " + name);
			return;
		}
		Text text = o.GetComponent<Text>();
		Image image = o.GetComponent<Image>();
		Graphic graphic = o.GetComponent<Graphic>();
		// "hidden" marks an object whose Graphic, such as its Text or Image, is disabled even
		// though the object is active.
		Console.WriteLine(name + ": active " + o.activeInHierarchy + (graphic != null && !graphic.enabled ? ", hidden" : string.Empty)
			+ ", position " + o.transform.position
			+ (text != null ? ", text " + OneLine(text.text) : string.Empty)
			+ (image != null ? ", sprite " + image.sprite + ", fill " + image.fillAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty));
	}
}
