/*
 * Fades the attached Image from fully opaque to clear over one second each time StartFlash is
 * called. The last object to run Awake is exposed through the static instance. While the game is
 * paused outside the tutorial, the fade holds. ResetValues cancels the fade and clears the image.
 */
using System.Collections;
using InfiniteRunner.Game;
using UnityEngine;
using UnityEngine.UI;

public class Flash : MonoBehaviour 
{
    private const float flashDuration = 1f;
    private Image flashImage;
    
    public static Flash instance;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        flashImage = GetComponent<Image>();
    }

    public void StartFlash()
    {
        StartCoroutine(_Flash(flashDuration));
    }

    IEnumerator _Flash(float duration)
    {
        SetFlashAlpha(1);
        
        float currentDuration = 0;
        
        while (currentDuration < duration)
        {
            // While paused, the loop waits a frame without adding time, so the fade resumes from
            // the same alpha once play continues.
            if (GameManager.instance.gamePaused && !GameManager.instance.tutorialOn)
            {
                yield return new WaitForEndOfFrame();
                continue;
            }
            
            // Alpha falls in a straight line with time: 0.25 s into a 1 s flash gives 1 - 0.25 =
            // 0.75.
            SetFlashAlpha(1 - (currentDuration / duration));
            currentDuration += Time.deltaTime;
            
            yield return new WaitForEndOfFrame();
        }

        SetFlashAlpha(0);
    }

    void SetFlashAlpha(float value)
    {
        Color col = flashImage.color;
        col.a = value;
        flashImage.color = col;
    }

    public void ResetValues()
    {
        // Stopping the coroutine first keeps a running fade from writing alpha again after it is
        // cleared.
        StopAllCoroutines();
        SetFlashAlpha(0);
    }
}
