/*
 * Scrolls the main texture of each listed material every frame by that entry's per-axis speed,
 * stops while the game is paused and puts the offsets back to zero on quit.
 */
using System;
using InfiniteRunner.Game;
using UnityEngine;

// A script to scroll a texture 
// on a material by just specifying the
// scrolling speed for x and y axis.

public class UVScrollManager : MonoBehaviour
{
    private const string MainTex = "_MainTex";

    [Serializable]
    private class ScrollableMaterial
    {
        public Material material;
        public Vector2 scrolling = Vector2.zero;
    }

    [SerializeField] ScrollableMaterial[] _scrollableMaterials;
    
    private void Start()
    {
        GameManager.instance.OnPauseGame += GamePaused;
    }

    private void Update()
    {
        for (int i = 0; i < _scrollableMaterials.Length; i++)
        {
            // Speeds are in hundredths per frame, so scrolling (5, 0) adds 0.05 to x each frame,
            // regardless of frame time.
            Vector2 offset = _scrollableMaterials[i].material.GetTextureOffset(MainTex) + _scrollableMaterials[i].scrolling / 100;
            // Wrapping with % keeps each offset between -1 and 1 so it doesn't grow without bound.
            offset.x %= 1;
            offset.y %= 1;
            _scrollableMaterials[i].material.SetTextureOffset(MainTex, offset);
        }
    }

    private void OnApplicationQuit()
    {
        for (int i = 0; i < _scrollableMaterials.Length; i++)
        {
            _scrollableMaterials[i].material.SetTextureOffset(MainTex, Vector2.zero);
        }
    }

    private void GamePaused(bool isGamePaused)
    {
        // Disabling the component stops Update until the game resumes.
        this.enabled = !isGamePaused;
    }
}
