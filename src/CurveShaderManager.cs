/*
 * Drives the "_Offset" vector on a set of curve materials. Returning to the menu and starting a
 * new game (not a revive) reset it to zero. Each transition into space lowers the height offset by
 * _heightDecrement, floored at _minHeight, and applies a random preset plus that height. Quitting
 * restores the value read from the first material in Awake.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
public class CurveShaderManager : MonoBehaviour {

    [SerializeField] private Vector2[] _offsets;
    [SerializeField] private float _heightDecrement;
    [SerializeField] private float _minHeight;
    [SerializeField] private Material[] _curveMaterials;

    private int _offsetID;
    private Vector2 _originalOffset;
    private float _heightOffset;
    private bool _start;

    void Awake() {
        // Caching the property id avoids a string lookup on each SetVector.
        _offsetID = Shader.PropertyToID("_Offset");

        if (_curveMaterials != null && _curveMaterials.Length > 0) {
            _originalOffset = (Vector2)_curveMaterials[0].GetVector(_offsetID);
        }       

        GameManager.instance.OnBackToMenu += () => {
            SetOffset(Vector2.zero);
            _heightOffset = 0;
        };

        GameManager.instance.OnStartGame += (bool fromRevive) => {
            if(!fromRevive) {
                SetOffset(Vector2.zero);
                _heightOffset = 0;
                _start = true;
            }
        };

        // When a transition enters space and _start is also set, the second SetOffset overwrites
        // the first, so the first transition shows a preset with no height. With a decrement of 2
        // and minimum of -5, the height goes 0, -2, -4, -5.
        PlayerController.instance.OnSpaceTransition += (bool inSpace) => {
            if(inSpace) {
                _heightOffset = Mathf.Max(_heightOffset - _heightDecrement, _minHeight);
                SetOffset(_offsets[Random.Range(0, _offsets.Length)] + new Vector2(0, _heightOffset));
            }

            if(_start) {
                _start = false;
                SetOffset(_offsets[Random.Range(0, _offsets.Length)]);
            }
        };
    }

    void OnApplicationQuit() {
        SetOffset(_originalOffset);
    }

    void SetOffset(Vector2 offset) {
        for(int i = 0; i < _curveMaterials.Length; i++) {
            _curveMaterials[i].SetVector(_offsetID, offset);
        }
    }
}
