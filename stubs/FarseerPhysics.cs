// Stand-in for the Farseer Physics Engine, which no registry serves: only the members that the game
// calls. Bodies move by their velocity and gravity, and fixtures whose boxes start to overlap are
// reported through BeforeCollision and OnCollision; nothing bounces.
using System;
using System.Collections.Generic;
using System.Linq;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Collision.Shapes
{
	public enum ShapeType { Circle, Polygon }
}

namespace FarseerPhysics.Dynamics.Contacts
{
	public class Contact
	{
	}
}

namespace FarseerPhysics.Dynamics
{
	public class Fixture
	{
		public Body Body;
		public ShapeType ShapeType;
		public Vector2 HalfExtents;
		public bool IsSensor;
		public Func<Fixture, Fixture, bool> BeforeCollision;
		public Func<Fixture, Fixture, Contact, bool> OnCollision;
	}

	public class Body
	{
		public Vector2 Position, LinearVelocity;
		public bool IgnoreGravity, IsStatic;
		public object UserData;
		public List<Fixture> FixtureList = new List<Fixture>();

		public Body(World world)
		{
			world.BodyList.Add(this);
		}

		public Fixture CreateFixture(ShapeType shapeType, Vector2 halfExtents)
		{
			Fixture fixture = new Fixture { Body = this, ShapeType = shapeType, HalfExtents = halfExtents };
			FixtureList.Add(fixture);
			return fixture;
		}
	}

	public class World
	{
		public List<Body> BodyList = new List<Body>();
		Vector2 gravity;
		HashSet<(Fixture, Fixture)> touching = new HashSet<(Fixture, Fixture)>();

		public World(Vector2 gravity)
		{
			this.gravity = gravity;
		}

		public void RemoveBody(Body body)
		{
			BodyList.Remove(body);
		}

		public void Step(float seconds)
		{
			foreach (Body body in BodyList.Where(b => !b.IsStatic))
			{
				if (!body.IgnoreGravity) body.LinearVelocity += gravity * seconds;
				body.Position += body.LinearVelocity * seconds;
			}
			List<Fixture> fixtures = BodyList.SelectMany(b => b.FixtureList).ToList();
			for (int i = 0; i < fixtures.Count; i++)
				for (int j = i + 1; j < fixtures.Count; j++)
				{
					Fixture a = fixtures[i], b = fixtures[j];
					Vector2 distance = a.Body.Position - b.Body.Position, reach = a.HalfExtents + b.HalfExtents;
					if (a.Body == b.Body) continue;
					if (Math.Abs(distance.X) >= reach.X || Math.Abs(distance.Y) >= reach.Y) touching.Remove((a, b));
					// Both are asked; while either answers false there is no contact, and both are asked again next step.
					else if (!touching.Contains((a, b)) && a.BeforeCollision(a, b) & b.BeforeCollision(b, a))
					{
						touching.Add((a, b));
						a.OnCollision(a, b, null);
						b.OnCollision(b, a, null);
					}
				}
		}
	}
}
