/*
 * Keeps the content manager and creates the one SpriteBatch that DrawManager and the sprite tasks
 * share; Initialize has to run before LoadSprite or any sprite drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		public static class SpriteTool
		{
				public static ContentManager m_content = null;
				public static SpriteBatch m_sprite;
				public static bool Initialize( ContentManager content , GraphicsDevice graphics)
				{
						m_content = content;
						m_sprite = new SpriteBatch( graphics );
						return true;
				}

				/// <summary>
				/// スプライト表示用のデータの読み込み
				/// Game.ContentフォルダにImages.Sprite.タスク名等で名前を付けてから
				/// </summary>
				/// <param name="assetName"></param>
				/// <returns></returns>
				public static Texture2D LoadSprite( string assetName )
				{
						// Loads the named asset as a texture through the stored content manager.
						return m_content.Load<Texture2D>(assetName );
				}
		}
}
