using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	[SerializeField]
	private Canvas _loadingCanvas;
	[SerializeField]
	private Canvas _logosCanvas;

	private Image _progressBar;
	private Image _messiProgress;
	[SerializeField]
	private Sprite[] _animationImages;

	private float _lastPercentageAnimationFrameSwapped;
	private int _currentAnimationFrame = 0;
	private float _progressDistanceToSwapFrame = 0.05f;

	void Awake ()
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Application.backgroundLoadingPriority = ThreadPriority.Low;

		_progressBar = _loadingCanvas.transform.Find("ProgressBackground/ProgressBar").GetComponent<Image>();
		_messiProgress = _progressBar.transform.Find("Progress/MessiProgress").GetComponent<Image>();
	}
	
	IEnumerator Start()
	{
		#if UNITY_STANDALONE || UNITY_IPHONE || UNITY_ANDROID
		
		var maxHeight = 1920;
		var maxWidth = 1080;
		
		var height = (float) Screen.height;
		var width = (float) Screen.width;
		
		if(height > maxHeight || width > maxWidth)
		{
			var newHeight = maxHeight;
			var newWidth = maxWidth;
			
			if(height/maxHeight > width/maxWidth)
			{
				newWidth = (int) (width/height * maxHeight);
			}
			else
			{
				newHeight = (int) (height/width * maxWidth);
			}
			
			Screen.SetResolution(newWidth, newHeight, true);
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
		}
		#endif

		_loadingCanvas.gameObject.SetActive(true);
	    
	    AsyncOperation asyncGameLoad = Application.LoadLevelAdditiveAsync(1);
	    
		asyncGameLoad.allowSceneActivation = false;
		
	    while (asyncGameLoad.progress < 0.9f)
		{
			SetProgress(asyncGameLoad.progress);
			
			yield return null;
	    }
		asyncGameLoad.allowSceneActivation = true;
		yield return new WaitForEndOfFrame();
		yield return null;
		if(!asyncGameLoad.isDone)
		{
			yield return asyncGameLoad;
		}
		SetProgress(1);
		yield return new WaitForEndOfFrame();
		yield return null;
		_loadingCanvas.gameObject.SetActive(false);
		_logosCanvas.gameObject.SetActive(true);

		Time.timeScale = 0;
		AudioListener.pause = true;

		Animator logoAnimator = _logosCanvas.GetComponent<Animator>();
		logoAnimator.SetBool("Start", true);

		while(!logoAnimator.GetCurrentAnimatorStateInfo(0).IsName("END"))
		{
			yield return new WaitForEndOfFrame();
		}
		Time.timeScale = 1;
		AudioListener.pause = false;
		
	    Singleton<GeneralManager>.Instance.LateStart();
		
		Destroy(gameObject);
	}

	void SetProgress (float progress)
	{
		if (progress > _lastPercentageAnimationFrameSwapped + _progressDistanceToSwapFrame)
		{
			_messiProgress.sprite = _animationImages[(_currentAnimationFrame += 1) % _animationImages.Length];
			_lastPercentageAnimationFrameSwapped = progress;
		}
		_messiProgress.rectTransform.anchoredPosition = new Vector2(_progressBar.rectTransform.rect.width * progress, 0);
		_progressBar.fillAmount = progress;
	}
}
