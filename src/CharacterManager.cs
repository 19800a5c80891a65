/*
 * Holds characters and scooters in registration order, the current selection, and the spawned
 * player model. DetermineSelectionAndAvailability runs after registration: it takes the first
 * selected outfit and scooter, or falls back to index 0 and calls Buy on it. Previous/next lookups
 * wrap around the list ends. Changing outfit respawns the model under the "Player" transform and
 * reapplies the scooter texture, while changing scooter only retextures the model already spawned.
 * Bought events are raised only for items other than the first registered ones.
 */
using System.Collections.Generic;
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// Holds all data related to the characters' information and handles buying items.
/// </summary>
public class CharacterManager : Singleton<CharacterManager> {

    List<Character> _characters;
    List<Scooter> _scooters;
    Dictionary<string, Character> _characterDictionary;

    Character _selectedCharacter;
    Outfit _selectedOutfit;
    Scooter _selectedScooter;

    Transform _characterModelParent;

    GameObject _characterModel;    

    public delegate void CharacterEvent();
    public event CharacterEvent OnOutfitBought;
    public event CharacterEvent OnScooterBought;

    public override void Init() {
        _characters = new List<Character>();
        _scooters = new List<Scooter>();
        _characterDictionary = new Dictionary<string, Character>();
        _selectedCharacter = null;
        _selectedOutfit = null;
        _characterModelParent = GameObject.Find("Player").transform;
    }

    public void RegisterCharacter(Character character) {
        _characters.Add(character);
        // Keyed by language text id; a repeated id makes Dictionary.Add throw.
        _characterDictionary.Add(character.GetLanguageTextID(), character);
    }

    public void RegisterScooter(Scooter scooter) {
        _scooters.Add(scooter);
    }

    public void DetermineSelectionAndAvailability() {
        foreach(Character character in _characters) {
            if(character.currentOutfit.selected) {
                _selectedCharacter = character;
                _selectedOutfit = _selectedCharacter.currentOutfit;
                break;
            }
        }

        foreach(Scooter scooter in _scooters) {
            if(scooter.selected) {
                _selectedScooter = scooter;
                break;
            }
        }

        // With nothing selected, the first registered character's current outfit becomes the
        // selection and is bought; with no characters registered, _characters[0] throws
        // ArgumentOutOfRangeException.
        if(_selectedCharacter == null) {
            _selectedCharacter = _characters[0];
            _selectedOutfit = _selectedCharacter.currentOutfit;
            _selectedCharacter.currentOutfit.Buy();
        }

        if(_selectedScooter == null) {
            _selectedScooter = _scooters[0];
            _selectedScooter.Buy();
        }
    }

    public Character GetPrevCharacter(Character character) {
        // Wraps backwards: with 3 characters, index 0 returns index 2. An unregistered character
        // gives -1, and the indexer then throws.
        int index = _characters.IndexOf(character);

        if(index == 0) {
            return _characters[_characters.Count - 1];
        } else {
            return _characters[index - 1];
        }
    }

    public Character GetNextCharacter(Character character) {
        int index = _characters.IndexOf(character);

        // Wraps forwards: with 3 characters, index 2 returns index 0.
        if(index == _characters.Count - 1) {
            return _characters[0];
        } else {
            return _characters[index + 1];
        }
    }

    public int GetCharacterIndex(Character character) {
        return _characters.IndexOf(character);
    }

    public Scooter GetPrevScooter(Scooter scooter) {
        int index = _scooters.IndexOf(scooter);

        if(index == 0) {
            return _scooters[_scooters.Count - 1];
        } else {
            return _scooters[index - 1];
        }
    }

    public Scooter GetNextScooter(Scooter scooter) {
        int index = _scooters.IndexOf(scooter);

        if(index == _scooters.Count - 1) {
            return _scooters[0];
        } else {
            return _scooters[index + 1];
        }
    }

    public void ChangeSelectedCharacter(Character character, Outfit outfit) {
        // Compares outfits, so picking another outfit of the same character also counts as a
        // change; only the old outfit is deselected here.
        if(_selectedOutfit != outfit) {
            _selectedOutfit.Deselect();

            _selectedCharacter = character;
            _selectedOutfit = outfit;

            SpawnCharacterModel();
        }
    }

    public void ChangeSelectedScooter(Scooter scooter) {
        // A scooter change keeps the current model and swaps only the texture.
        if(_selectedScooter != scooter) {
            _selectedScooter.Deselect();
            
            _selectedScooter = scooter;

            SetScooterTexture(_selectedScooter);
        }
    }

    public void SpawnCharacterModel() {
        // The old model is handed back to ResourcesManager first, so only one model sits under the
        // parent.
        if(_characterModel != null) {
            Singleton<ResourcesManager>.Instance.RemoveResourceInstance(_characterModel, false);
        }

        _characterModel = Singleton<ResourcesManager>.Instance.GetResourceInstance(_selectedOutfit.modelPath, null);
        _characterModel.transform.SetParent(_characterModelParent, false);

        // The texture is set after spawning because SetScooterTexture searches the new model;
        // PlayerController.Init then runs with the model in place.
        SetScooterTexture(_selectedScooter);

        PlayerController.instance.Init();
    }

    public void SetScooterTexture(Scooter scooter) {
        // Transform.Find with a plain name searches direct children only, so the model root needs
        // a child with this name. Changing sharedMaterial affects every renderer using that
        // material.
        Renderer renderer = _characterModel.transform.Find("scooter_basis_geo_chains").GetComponent<Renderer>();
        renderer.sharedMaterial.mainTexture = Resources.Load(scooter.texturePath) as Texture;
    }

    public Character GetCharacterByLanguageTextID(string languageTextID) {
        return _characterDictionary[languageTextID];
    }

    public bool IsCharacterMessi() {
        return _selectedCharacter.GetLanguageTextID() == "Messi";
    }

    public void DispatchOutfitBought() {
        // Skipped when the selected outfit has the same item id as the first outfit of the first
        // registered character, or when nothing is subscribed.
        if(_selectedOutfit.itemId != _characters[0].outfits[0].itemId && OnOutfitBought != null) {
            OnOutfitBought();
        }
    }

    public void DispatchScooterBought() {
        // Skipped when the selected scooter shares its item id with the first registered scooter.
        if(_selectedScooter.itemId != _scooters[0].itemId && OnScooterBought != null) {
            OnScooterBought();
        }
    }

    public Character selectedCharacter {
        get {
            return _selectedCharacter;
        }
    }

    public Scooter selectedScooter {
        get {
            return _selectedScooter;
        }
    }

    public GameObject characterModel {
        get {
            return _characterModel;
        }
    }
}
