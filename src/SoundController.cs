/*
 * Plays a sound effect at the given volume, with no pitch shift or pan.
 */
using Microsoft.Xna.Framework.Audio;

namespace MorphOrb
{
	public class SoundController
	{
		public void PlaySound(SoundEffect sound, float volume)
		{
			sound.Play(volume, 0, 0);
		}
	}
}
