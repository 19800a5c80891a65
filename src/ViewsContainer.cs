/*
 * Registers child View components with ViewsManager by GameObject name and adds a click sound and
 * an analytics log to every button inside each view.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class ViewsContainer : MonoBehaviour
{
	public void RegisterViews()
	{
		int childViewsCount = transform.childCount;
		// Only a child without a View advances i. Registering a View instead lowers the bound and
		// re-reads index i, as if the registered child left its slot.
		for(int i = 0; i < childViewsCount;)
		{
			View childView = transform.GetChild(i).GetComponent<View>();
			if(childView != null)
			{
				AssignOnClickEvent(childView);
				Singleton<ViewsManager>.Instance.RegisterView(childView.name, childView);
				--childViewsCount;
			}
			else
			{
				++i;
			}
		}
	}

	public void AssignOnClickEvent(View view)
	{
		// Passing true includes buttons on inactive objects. Each click logs
		// "View.<view>.<button>" with a value of 1.
		foreach(Button button in view.GetComponentsInChildren<Button>(true))
		{
			button.onClick.AddListener(delegate { AudioManager.instance.PlayUIButtonSoundEffect(); });
            button.onClick.AddListener(delegate { Singleton<AnalyticsManager>.Instance.LogEvent("UI", "ButtonClicked", ("View." + view.name) + "." + button.name, 1); });
		}
	}
}
