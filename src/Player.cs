/// <summary>
/// The player, kept by GameManager; it holds nothing yet.
/// </summary>
public class Player
{
}
