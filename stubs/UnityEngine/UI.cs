// Stand-in for the Unity engine's UI: images, texts and input fields hold their state; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;

		/// <summary>The alpha the graphic fades to; there is no drawing, so it is set at once.</summary>
		public float CrossFadeTarget { get; private set; } = 1f;

		/// <summary>The alpha the last fade started from: the one the fade before it reached.</summary>
		public float CrossFadeStart { get; private set; } = 1f;

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			CrossFadeStart = CrossFadeTarget;
			CrossFadeTarget = alpha;
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Text : Graphic
	{
		public string text = string.Empty;

		/// <summary>Measured from the text's length, as a font of 20 units a character.</summary>
		public float preferredWidth { get { return text.Length * 20f; } }
	}

	public class InputField : Behaviour
	{
		public string text = string.Empty;
		public int characterLimit;

		/// <summary>Types characters at the end of the text, keeping to the character limit.</summary>
		public void Type(string typed)
		{
			foreach (char c in typed) {
				if (characterLimit > 0 && text.Length >= characterLimit) break;
				text += c;
			}
		}
	}
}
