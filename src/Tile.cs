/*
 * Base for all drawn objects. Update stores the camera offset and zoom, and Draw places the
 * texture's centre at (Position - offset) * zoom, scaled to cover Size * zoom pixels. For example,
 * Size 1 at zoom 50 draws 50 pixels whatever the texture's size. Draw before any Update uses zoom
 * 0.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	public class Tile
	{
		[XmlAttribute]
		public string GfxLocation;
		[XmlAttribute]
		public float Angle, Layer;
		public Vector2 Size = Vector2.One;
		public Color ObjectColor = Color.White;
		protected Texture2D Texture;
		Vector2 drawOffset;
		float zoom;

		public virtual Vector2 Position { get; set; }

		public virtual Tile Clone()
		{
			return (Tile)MemberwiseClone();
		}

		public virtual void Update(float gameTimeMilliseconds, Vector2 DrawOffset, float Zoom)
		{
			drawOffset = DrawOffset;
			zoom = Zoom;
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			Vector2 origin = new Vector2(Texture.Width, Texture.Height) / 2;
			spriteBatch.Draw(Texture, (Position - drawOffset) * zoom, null, ObjectColor, Angle, origin, Size * zoom / (origin * 2), SpriteEffects.None, Layer);
		}
	}
}
