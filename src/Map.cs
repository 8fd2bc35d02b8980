/*
 * What the level XML deserializes into: the player object and the tiles, with each element name
 * choosing the tile's type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MorphOrb
{
	public class Map
	{
		public GameObject Player;
		[XmlElement("Cannon", typeof(Cannon)), XmlElement("Coin", typeof(Coin)), XmlElement("GameObject", typeof(GameObject))]
		public List<Tile> Tiles = new List<Tile>();
	}
}
