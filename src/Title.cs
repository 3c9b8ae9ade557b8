/*
 * On start, a saved user name sends the player straight to the GamePlay scene. Without one, the
 * name popup opens and the open music plays. SwitchGamePlay then saves the typed name, at most six
 * characters, and loads GamePlay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Title : MonoBehaviour
{
	/// <summary>
	/// The Logo.
	/// </summary>
	public Image Logo;

	/// <summary>
	/// The progress.
	/// </summary>
	private float progress = 0;

	public UnityEngine.UI.InputField UserName;

	public GameObject Popup;

	void Start()
	{
		GameData.GetUserName ();
		if (GameData.UserName.Length > 0) {
			GameData.GetIsFirstOpenGame ();
			SceneManager.LoadScene ("GamePlay");
		} else {
			Popup.SetActive (true);
			UserName.gameObject.SetActive (true);
			SoundManager.PlayMusic ("open");
		}
		UserName.characterLimit = 6;
	}

	public void SwitchGamePlay()
	{
		// An empty name does nothing, so the popup stays open until text is entered.
		if (UserName.text.Length <= 0) {
			return;
		}
		GameData.GetIsFirstOpenGame ();
		GameData.UserName = UserName.text;
		GameData.SetUserName ();

		SceneManager.LoadScene ("GamePlay");
	}

	public void PlaySoundTap()
	{
		SoundManager.PlaySound ("enter", true);
	}
}
