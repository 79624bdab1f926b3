using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EventSystemChecker : MonoBehaviour 
{
	void Awake () 
	{
		// UI clicks need an EventSystem; one is built only when the scene has none, avoiding
		// duplicates.
		if (!FindObjectOfType<EventSystem>()) 
		{
			var eventSystem = new GameObject("EventSystem");
			eventSystem.AddComponent<EventSystem>();
			var standaloneInputModule = eventSystem.AddComponent<StandaloneInputModule>();
			standaloneInputModule.forceModuleActive = true; //makes sure that all UI elemtns always get focus
		}
	}
}
