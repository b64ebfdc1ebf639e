/*
 * Draws an energy gauge made of one frame image repeated per 100 units of m_gageMax, with a fill
 * image stretched under it to a width proportional to m_energy. It is a sprite task, so
 * DrawManager calls Draw inside the sprite batch, and m_execute is false so TaskManager never
 * calls its Execute.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// エナジーゲージ
		public class EnergyGageTask : SpriteCharacterTask
		{
				Texture2D	m_imageEnergy = null;
				Texture2D	m_imageEnergyGage = null;
				private int m_gageMax = 1000;
				private int m_energy = 1000;

				public EnergyGageTask() : base( Task.ID.ENERGY_GAGE)
				{
						m_imageEnergy = SpriteTool.LoadSprite( "Sprite/EnergyGageEnergy" );
						m_imageEnergyGage = SpriteTool.LoadSprite( "Sprite/EnergyGage" );
						m_execute = false;
				}

				public override void Draw()
				{
						//ゲージ位置
						int pos_x = 16;
						// With the defaults digit is 10, so full energy fills ten frame widths; if
						// a frame were 32 pixels wide, 500 of 1000 would give 160 pixels.
						int pos_y = 8;
						//ゲージ桁数
						int digit = m_gageMax / 100;
						//ゲージの現在の値から変換した画像の大きさ
						int transWidth;
						//変換用矩形情報
						Rectangle transRect;

						//エネルギーのある部分の表示　MAX~0までゲージを表示する
						if ( m_energy > 0)
						{
								//ゲージの値を総桁数分の画像の幅に変換する
								transWidth = (int)MathTool.TranslatePoint( 0, m_imageEnergyGage.Width * digit, 0, m_gageMax, m_energy );

								//もしもゲージが０になったら１にする
								if( transWidth == 0 )
								{
										// Keeps at least one pixel of fill while any energy is
										// left.
										transWidth = 1;
								}
								
								//色付きゲージの描画
								//ゲージの色の元画像がピクセル単色ならば１ピクセルを伸ばして描いたほうがよい
								//ゲージのジャギー部分
								transRect = new Rectangle( pos_x, pos_y, transWidth-1, m_imageEnergyGage.Height );
								transRect = WindowNormalize( transRect );
								// The fill is drawn in two pieces: the first transWidth-1 pixels
								// stretch source column 0, then one last pixel is taken from the
								// source starting at column 1.
								SpriteTool.m_sprite.Draw( m_imageEnergy, transRect, new Rectangle( 0, 0, 1, m_imageEnergyGage.Height ), Color.White );
								//ゲージの中間部分
								transRect = new Rectangle( pos_x + transWidth-1, pos_y, 1, m_imageEnergyGage.Height );
								transRect = WindowNormalize( transRect );
								SpriteTool.m_sprite.Draw( m_imageEnergy, transRect, new Rectangle( 1, 0, 2, m_imageEnergyGage.Height ), Color.White );
						}
						
						//ゲージ本体の描画
						int pos	= pos_x;
						// One frame image per 100 units, placed edge to edge from pos_x.
						for( int i = 0; i < m_gageMax; i += 100)
						{
								transRect = new Rectangle( pos, pos_y, m_imageEnergyGage.Width, m_imageEnergyGage.Height );
								transRect = WindowNormalize( transRect );
								SpriteTool.m_sprite.Draw( m_imageEnergyGage, transRect, Color.White );
								pos += m_imageEnergyGage.Width;
						}
				}
		}
}
