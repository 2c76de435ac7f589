// Stand-in for Unity's UI and navigation components (UnityEngine.UI, UnityEngine.AI), which are not
// rebuilt here: only the members that the game's scripts use.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public float fillAmount = 1;
		public Color color = Color.white;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour {
		public float value;
	}

	public class ScrollRect : Behaviour {
	}
}

namespace UnityEngine.AI {

	public class NavMeshAgent : Behaviour {
		public float speed;
	}
}
