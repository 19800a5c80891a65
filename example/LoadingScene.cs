// The host's part: what Unity's scene 0 ("Loading") would hold.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Scene 0: the loading screen. Loading loads scene 1, shows the logos and, once the logo
	/// Animator reaches "END", hands over to GeneralManager.LateStart.
	/// </summary>
	public static class LoadingScene
	{
		/// <summary>
		/// Seconds the logos stay up before the logo Animator reaches "END".
		/// </summary>
		public const float LOGOS_DURATION = 2f;

		public static void Build()
		{
			GameObject loadingObject = SceneTools.Node("Loading", null, true);
			loadingObject.AddComponent<Canvas>();

			// The progress bar: Loading finds ProgressBackground/ProgressBar and its
			// Progress/MessiProgress image.
			GameObject loadingCanvas = SceneTools.Node("LoadingCanvas", loadingObject.transform, true, false);
			loadingCanvas.AddComponent<Canvas>();
			loadingCanvas.transform.Path("ProgressBackground/ProgressBar/Progress/MessiProgress");

			// The logos: an Animator that waits in "Idle" until "Start" is set, shows the logos and
			// then rests in "END". It runs in unscaled time, since Loading sets Time.timeScale to 0
			// while it waits.
			GameObject logosCanvas = SceneTools.Node("LogosCanvas", loadingObject.transform, true, false);
			logosCanvas.AddComponent<Canvas>();
			AnimatorController logosController = new AnimatorController();
			logosController.AddState("Idle", 1f, true);
			logosController.AddState("Logos", LOGOS_DURATION, false);
			logosController.AddState("END", 1f, true);
			logosController.AddTransition("Idle", "Logos", -1f, AnimatorCondition.If("Start"));
			logosController.AddTransition("Logos", "END", 1f);
			Animator logosAnimator = logosCanvas.AddComponent<Animator>();
			logosAnimator.runtimeAnimatorController = logosController;
			logosAnimator.updateMode = AnimatorUpdateMode.UnscaledTime;

			Sprite[] animationImages = new Sprite[4];
			for (int i = 0; i < animationImages.Length; i++)
			{
				animationImages[i] = SceneTools.Sprite("LoadingFrame" + i);
			}

			loadingObject.Add<Loading>()
				.Set("_loadingCanvas", loadingCanvas.GetComponent<Canvas>())
				.Set("_logosCanvas", logosCanvas.GetComponent<Canvas>())
				.Set("_animationImages", animationImages);
		}
	}
}
