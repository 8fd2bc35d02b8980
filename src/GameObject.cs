/*
 * Gives a tile a physics body. After deserialization fills the position, IsCircle and IsStatic,
 * LoadTextureAndWorld loads the texture and creates a body in the level's world. That body has the
 * object as its UserData and one fixture, whose callbacks are the virtual collision hooks. Until
 * then, Position lives in the tile, and afterwards it reads and writes the body.
 */
using System.Xml.Serialization;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MorphOrb
{
	public class GameObject : Tile
	{
		[XmlIgnore]
		public Body body;
		protected GameOn gameOn;
		[XmlAttribute]
		public bool IsCircle, IsStatic;

		public override Vector2 Position
		{
			get { return body == null ? base.Position : body.Position; }
			set
			{
				if (body == null) base.Position = value;
				else body.Position = value;
			}
		}

		public virtual void LoadTextureAndWorld(GameOn gameOn)
		{
			this.gameOn = gameOn;
			Texture = Game1.Storage.Load<Texture2D>(GfxLocation);
			body = new Body(gameOn.world) { Position = Position, UserData = this, IsStatic = IsStatic };
			// Size is the full width and height, so half of it is passed as the fixture's extents.
			Fixture fixture = body.CreateFixture(IsCircle ? ShapeType.Circle : ShapeType.Polygon, Size / 2);
			fixture.BeforeCollision = BeforeCollision;
			fixture.OnCollision = OnCollision;
		}

		public static GameObject GetObject(Fixture fixture)
		{
			return fixture.Body.UserData as GameObject;
		}

		public virtual bool BeforeCollision(Fixture f1, Fixture f2)
		{
			return true;
		}

		public virtual bool OnCollision(Fixture f1, Fixture f2, Contact contact)
		{
			return true;
		}
	}
}
