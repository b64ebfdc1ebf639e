/*
 * The player ship: each frame the left stick moves it 10 units along X, clamped to -600..600, and
 * attack 1 fires a PlayerShotTask with a missile sound when the cooldown counter is zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// プレイヤー
		public class PlayerTask : ModelCharacterTask
		{
				int m_nextShotFrameCount;
				int m_nextShotFrame = 10;
		
				public PlayerTask() :base ( ID.PLAYER )
				{
						m_model = ModelTool.LoadModel( "Model/Player" );
				}
				public override void Initialize()
				{

				}
				public override void Execute()
				{
						// X-Axis(-600～600)
						if ( Global.m_controller.m_padLeftStatus.X < 0 )
						{
								m_centerPosition.X += 10;
								if( m_centerPosition.X > 600 )
								{
										m_centerPosition.X = 600;
								}
						}
						if ( Global.m_controller.m_padLeftStatus.X > 0 )
						{
								m_centerPosition.X -= 10;
								if( m_centerPosition.X < -600 )
								{
										m_centerPosition.X = -600;
								}
						}

						//Zボタン

						if ( ( Global.m_controller.m_keyStatus & Controller.BUTTON_ATTACK1 ) != 0 &&
								 m_nextShotFrameCount == 0 )
						{
								m_nextShotFrameCount = m_nextShotFrame;
								PlayerShotTask shot = new PlayerShotTask();
								//発射位置をプレイヤーの前方下にずらす
								shot.m_centerPosition.X = m_centerPosition.X;
								shot.m_centerPosition.Y = m_centerPosition.Y - 50;
								shot.m_centerPosition.Z = m_centerPosition.Z + 100;
								Global.m_taskManager.Add( shot );
								//ミサイル発射
								Global.m_soundManager.Play( SoundID.ShipMissile );
						}
						// The counter drops by one each frame and stops at 0, so with
						// m_nextShotFrame at 10 a held button fires once every 10 frames: fire
						// sets 10, the same frame takes it to 9, and it reaches 0 nine frames
						// later.
						m_nextShotFrameCount--;
						if( m_nextShotFrameCount < 0 )
						{
								m_nextShotFrameCount = 0;
						}
				}
		}
}
