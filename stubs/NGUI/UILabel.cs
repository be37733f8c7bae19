// Stand-in for NGUI's UILabel.
public class UILabel : UIWidget
{
	public string text;
}
