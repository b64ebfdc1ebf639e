/*
 * A sprite task whose texture is the logo image, loaded at construction.
 */
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		internal class LogoTask : SpriteCharacterTask
		{
				public LogoTask() : base( Task.ID.LOGO )
				{
						m_texture = SpriteTool.LoadSprite( "Sprite/Logo" );
				}
		}
}
