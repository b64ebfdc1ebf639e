/*
 * A shot that moves 40 units away from the camera and spins 0.085 radians each frame, and clears
 * m_exist past Z 4000 so TaskManager removes it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SampleGame
{
		// プレイヤーのショット
		class PlayerShotTask : ModelCharacterTask
		{
				// 静的メンバとして共通モデルを保持する
				static Model m_shotModel = null;

				/// <summary>
				/// All shots share one model, loaded by the first shot.
				/// </summary>
				public PlayerShotTask()  : base( ID.PLAYER_SHOT )
				{
						//すでに読み込み済みならそれを使用する
						if ( m_shotModel == null)
						{
								//モデル
								m_shotModel = ModelTool.LoadModel( "Model/PlayerShot" );
								m_model = m_shotModel;
						}
						else
						{
								m_model = m_shotModel;
						}
				}

				public override void Execute()
				{
						//奥方向に移動させる
						m_centerPosition.Z += 40;

						//画面から消えたら消去する
						if (m_centerPosition.Z > 4000 )
						{
								m_exist = false;
						}

						//縦に回転する
						this.m_rotate.Z += 0.085f;	
				}
		}
}
