// Stand-in for the Unity engine: UnityEngine.EventSystems (the scene's event system object).
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }

		void OnEnable() { current = this; }
	}
}
