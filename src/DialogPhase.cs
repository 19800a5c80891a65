/*
 * Pairs a text string with a CharacterFace; both are set once in the constructor and then exposed
 * read-only.
 */
using UnityEngine;

public class DialogPhase {

	string _text;
	CharacterFace _characterFace;


	public DialogPhase(string text, CharacterFace characterFace)
	{
		_text = text;
		_characterFace = characterFace;
	}

	public string Text{
		get { return _text; }
	}

	public CharacterFace CharacterFace
	{
		get { return _characterFace; }
	}
}
