// Stand-in for Unity's UI module (UnityEngine.UI): Text, Slider and Image keep their values; nothing is drawn.
namespace UnityEngine.UI {

public class Text : Component {
	public string text = "";
}

public class Slider : Component {
	public float value;
}

public class Image : Component {
	public float fillAmount;
}
}
