using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace SampleGame
{
		public class InputManager
		{
				//入力の個数
				ulong m_count;
				//１fでの時間を記録しておく
				float m_elapsed;

				/// <summary>
				/// 初期化
				/// </summary>
				public void Initialize()
				{

				}

				/// <summary>
				/// 入力情報の取得
				/// </summary>
				public void Execute()
				{
						//前フレームの入力情報をクリア
						Global.m_controller.Reset();

						//コントローラの取得
						//キーボードの取得
						KeyboardState key = Keyboard.GetState();
						//パッドの取得
						GamePadState pad1 = GamePad.GetState( PlayerIndex.One );
						GamePadState pad2 = GamePad.GetState( PlayerIndex.Two );


						//右キー
						if ( key.IsKeyDown( Keys.Right ) == true )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.RIGHT_RIGHT;
								// The stick assignment below replaces these values. Only the flags
								// set here last through the frame.
								Global.m_controller.m_padRightStatus.X += 1f;
						}
						//左キー
						if ( key.IsKeyDown( Keys.Left) == true )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.RIGHT_LEFT;
								Global.m_controller.m_padRightStatus.X -= 1f;
						}

						//上キー
						if ( key.IsKeyDown( Keys.Up ) == true )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.RIGHT_UP;
								Global.m_controller.m_padRightStatus.Y += 1f;
						}
						// 下キー
						if ( key.IsKeyDown( Keys.Down ) == true )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.RIGHT_DOWN;
								Global.m_controller.m_padRightStatus.Y -= 1f;
						}

						//attack1
						if ( key.IsKeyDown( Keys.Z ) == true ||
							 key.IsKeyDown( Keys.Space ) == true ||
							 pad1.Buttons.A == ButtonState.Pressed )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK1;
						}

						//attack2
						if ( key.IsKeyDown( Keys.X ) == true ||
							 pad1.Buttons.X == ButtonState.Pressed )
						{
								// コントローラ
								Global.m_controller.m_keyStatus |= Controller.BUTTON_ATTACK2;
						}

						//右スティックの入力
						Global.m_controller.m_padRightStatus = pad1.ThumbSticks.Right;
						Global.m_controller.m_padRightStatus.X = pad1.ThumbSticks.Right.X;
						Global.m_controller.m_padRightStatus.Y = pad1.ThumbSticks.Right.Y;

						//左スティックの入力
						Global.m_controller.m_padLeftStatus = pad1.ThumbSticks.Left;
						Global.m_controller.m_padLeftStatus.X = pad1.ThumbSticks.Left.X;
						Global.m_controller.m_padLeftStatus.Y = pad1.ThumbSticks.Left.Y;
				}
		}
}
