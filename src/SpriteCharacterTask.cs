/*
 * Base class for tasks drawn as one texture: it holds the texture, a draw rectangle in the 800 by
 * 600 base layout and a tint, and its Draw passes them to DrawManager.DrawSprite. Every
 * constructor adds ATTRIBUTE_CHARACTER_SPRITE so DrawManager's sprite pass draws it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// スプライト画像を扱うキャラクタータスクのベースクラス
		public class SpriteCharacterTask : CharacterTask
		{
				public Texture2D m_texture = null;
				public Rectangle m_drawRect = new Rectangle();
				public Color m_channelColor = Color.White; 
				
				public SpriteCharacterTask() :base ( Task.ID.DEFAULT, ATTRIBUTE_CHARACTER_SPRITE, 0 )	
				{
						
				}
				public SpriteCharacterTask( ID taskID ) : base( taskID, ATTRIBUTE_CHARACTER_SPRITE, 0 )
				{
						
				}
				public SpriteCharacterTask( ID taskID, uint taskAttribute ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER_SPRITE, 0 )
				{
						
				}
				public SpriteCharacterTask( ID taskID, int taskNo ) : base( taskID, ATTRIBUTE_CHARACTER_SPRITE, taskNo )
				{
						
				}
				public SpriteCharacterTask( ID taskID, uint taskAttribute, int taskNo ) : base( taskID, taskAttribute | ATTRIBUTE_CHARACTER_SPRITE, taskNo )
				{
						
				}
				public void SetTexture( string assetName )
				{
						m_texture = SpriteTool.LoadSprite( assetName);
				}
				public virtual void SetCoordinate( Point xy )
				{
						m_drawRect.X = xy.X;
						m_drawRect.Y = xy.Y;

						// When no size is set yet the texture's own size is used; if the texture
						// is not loaded at that point the rectangle stays zero-sized, so set the
						// texture first.
						if( m_drawRect.Width == 0 && m_drawRect.Height == 0 )
						{
								if( m_texture == null )
								{
										return;
								}
								m_drawRect.Width = m_texture.Width;
								m_drawRect.Height = m_texture.Height;
						}			
				}
				public virtual void SetCoordinate( Rectangle rect )
				{
						m_drawRect = rect;			
				}
				public override void Draw()
				{
						//画像が無かったら表示しない
						if ( m_texture == null )
						{
								return;
						}						
						DrawManager.DrawSprite( m_texture, m_drawRect, m_channelColor );
				}
				/// <summary>
				/// Maps each value linearly from the base size to the current screen size, e.g. X
				/// 400 on the 800-wide base becomes 640 in a 1280-wide window; results are
				/// truncated to int.
				/// </summary>
				public static Rectangle WindowNormalize( Rectangle rect )
				{
						return new Rectangle()
						{
								X = (int)MathTool.TranslatePoint( 0, Global.m_screenSize.X, 0, Global.m_screenNormalSize.X, rect.X ),
								Y = (int)MathTool.TranslatePoint( 0, Global.m_screenSize.Y, 0, Global.m_screenNormalSize.Y, rect.Y ),
								Width = (int)MathTool.TranslatePoint( 0, Global.m_screenSize.X, 0, Global.m_screenNormalSize.X, rect.Width ),
								Height = (int)MathTool.TranslatePoint( 0, Global.m_screenSize.Y, 0, Global.m_screenNormalSize.Y, rect.Height )							
						};		
				}
		}
}
