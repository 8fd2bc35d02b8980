/*
 * Holds the player's current shape, cannon flag and coin count.
 */
namespace MorphOrb
{
	public class Player
	{
		public GameObject CurrentShape;
		public bool IsInsideCannon;
		public int Coins;
	}
}
