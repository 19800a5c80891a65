/*
 * Runs a letter-collecting round. SetCollectWord picks a random word and resets all state, and it
 * must run before the other methods, which read the arrays it creates. SetLetter puts each pickup
 * in its slot but advances through the word only when letters arrive in order. Finishing the word
 * activates the score doubler powerup. The display string and the count and percentage helpers
 * read the same arrays.
 */
using UnityEngine;

public class CollectableCoinsManager : MonoBehaviour {

    public static CollectableCoinsManager instance;

    [SerializeField] private string[] collectWords;

    public delegate void GenericHandler();
    public event GenericHandler OnCollectChange;
    
    private string _currentWord;
    private char[] _currentWordArray;

    private string _collectedString;
    private char[] _collectedArray;
    [HideInInspector] public string _showCollectedString;
    [HideInInspector] public bool fullCollect;

    int currIndex;
    int _collectCount;
    // Use this for initialization
    void Start() {
        instance = this;
        currIndex = 0;
    }

    // Update is called once per frame
    void Update() {

    }
    
    public void SetCollectWord() {
        currIndex = _collectCount = 0;
        _currentWordArray = _collectedArray = null;

        // Random.Range with ints excludes the maximum, so any word can be chosen; an empty
        // collectWords array gives index 0 and throws.
        _currentWord = collectWords[Random.Range(0, collectWords.Length)];
        _currentWordArray = _currentWord.ToCharArray(0, _currentWord.Length);

        _collectedArray = new char[_currentWordArray.Length];
        for(int i = 0; i < _collectedArray.Length; i++) {
            _collectedArray[i] = '-';
        }
        
        _collectedString = _showCollectedString = string.Empty;
        fullCollect = false;
        SetShow();

        print("_currentWord : " + _currentWord + " : " + _currentWordArray.Length);
    }

    public char GetLetter(int index) {
        if(index < _currentWordArray.Length) {
            return _currentWordArray[index];
        } else {
            // An index past the word's end returns '!'.
            return '!';
        }
    }

    /// <summary>
    /// Every pickup fills its slot and raises the count, but only the letter at currIndex extends
    /// the word. For "GOAL" with pickups G, X, O: G matches, X is wrong, O matches, so the
    /// collected string is "GO".
    /// </summary>
    public void SetLetter(char letter, int index) {
        _collectCount ++;
        _collectedArray[index] = letter;
        // Once the word is complete, currIndex has passed the last letter and no letter extends it.
        if(currIndex < _currentWordArray.Length && _currentWordArray[currIndex] == letter) {
            _collectedString += letter;
            print("Correct Letter : " + letter  +" : "+ _collectedString);

            // CompletedWord runs while currIndex is still on the last letter, before the
            // increment.
            if(currIndex == _currentWordArray.Length - 1) {
                CompletedWord();
            }
            currIndex++;
        } else {
            print("Wrong Letter : " + letter + " : " + _collectedString);
        }

        SetShow();

        if(OnCollectChange != null) {
            OnCollectChange();
        }
	}

    void CompletedWord() {
        fullCollect = true;
        Singleton<PowerupsManager>.Instance.ActivatePowerup(PowerupTypes.ScoreDoubler);
        print("CompletedWord " + _collectedString + " CompletedWord : " + _currentWord);
    }

    public int GetWordLenght() {
        return _currentWordArray.Length;
    }

    void SetShow() {
        _showCollectedString = string.Empty;
        for(int i = 0; i < _collectedArray.Length; i++) {
            // For "CAT" with only C collected this builds "C - -".
            _showCollectedString += string.Empty + _collectedArray[i];
            if(i < _collectedArray.Length - 1)
                _showCollectedString += " ";
        }
    }

    public string GetNumOutOf() {
        return _collectCount + " / " + _currentWordArray.Length;
    }
    
    public float GetPerc() {
        // The cast avoids integer division; for example, 1 pickup of a 4-letter word gives 0.25.
        // Wrong letters count too.
        return (float)_collectCount / _currentWordArray.Length;
    }
}
