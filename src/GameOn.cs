using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	public class GameOn : PhysicSystem
	{
		public Player player;
		public Map map;

		public GameOn()
		{
			using (var stream = TitleContainer.OpenStream("Content/Level.xml"))
				map = (Map)new XmlSerializer(typeof(Map)).Deserialize(stream);
			map.Tiles.Add(map.Player);
			player = new Player { CurrentShape = map.Player };
			foreach (GameObject tile in map.Tiles) tile.LoadTextureAndWorld(this);
			DisplayScore();
		}

		public void DisplayScore()
		{
			Game1.Instance.Window.Title = "Coins: " + player.Coins;
		}

		public override void Update(float gameTimeMilliseconds)
		{
			if (Game1.Input.Escape) gameState = gameState == GameState.Playing ? GameState.Paused : GameState.Playing;
			base.Update(gameTimeMilliseconds);
			// 50 pixels a unit, with the player's shape in the middle of the 800 x 480 window.
			Vector2 drawOffset = player.CurrentShape.Position - new Vector2(8, 4.8f);
			// From the last to the first, as a coin takes itself out of the tiles in its update.
			for (int i = map.Tiles.Count - 1; i >= 0; i--) map.Tiles[i].Update(gameTimeMilliseconds, drawOffset, 50);
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			foreach (Tile tile in map.Tiles) tile.Draw(spriteBatch);
		}
	}
}
