// Stand-in for NGUI's UISprite: a blank sprite that keeps its name.
public class UISprite : UIWidget
{
	public string spriteName;
}
