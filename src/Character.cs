/*
 * Tracks a character's current outfit. Each outfit's selection event comes back here, which
 * deselects the old outfit and passes the character and the new outfit to the character manager.
 */
using System.Collections.Generic;

public class Character
{
	private string _nameLanguageTextID;
	private List<Outfit> _outfits;
	private Outfit _currentOutfit;

	public Character (string nameLanguageTextIDIn, List<Outfit> outfitsIn)
	{
		_nameLanguageTextID = nameLanguageTextIDIn;
		_outfits = outfitsIn;
		// This starts at the first outfit, so an empty list throws here. The last outfit stored as
		// selected then wins.
		_currentOutfit = _outfits[0];
		foreach (Outfit outfit in _outfits)
		{
			if (outfit.selected)
			{
				_currentOutfit = outfit;
			}
			
			outfit.OnOutfitSelected += _HandleOutfitSelected;
		}
	}

	public string GetName()
	{
		return Singleton<LanguageManager>.Instance.GetLanguageText(_nameLanguageTextID);
	}

	public string GetLanguageTextID()
	{
		return _nameLanguageTextID;
	}

	private void _HandleOutfitSelected(Outfit outfit)
	{
		if (_currentOutfit != outfit)
		{
			_currentOutfit.Deselect();
		}
		
		_currentOutfit = outfit;
		
		Singleton<CharacterManager>.Instance.ChangeSelectedCharacter(this, _currentOutfit);
	}

	public List<Outfit> outfits
	{
		get { return _outfits; }
	}
	
	public Outfit currentOutfit
	{
		get { return _currentOutfit; }
	}
}
