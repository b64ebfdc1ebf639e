/*
 * Holds one frame's input as a bit set of game buttons plus two analog stick vectors, and
 * PlayerTask reads the shared instance kept in Global. Each button constant is its own bit, so
 * several can be held at once and each is tested with a mask, e.g. (m_keyStatus & BUTTON_ATTACK1)
 * != 0.
 */
using Microsoft.Xna.Framework;

//入力一覧クラス

namespace SampleGame
{
		public class Controller
		{
				//ゲーム的に使用する入力ボタン
				//ビットフラグを使うとよい

				//十字キー または 左アナログ
				public static uint LEFT_UP          = 0x01;						// 左上
				public static uint LEFT_DOWN   = 0x02;						// 左下
				public static uint LEFT_LEFT        = 0x04;						// 左左
				public static uint LEFT_RIGHT  = 0x08;						// 左右
				//上四つを１つにまとめた物
				public static uint LEFT_DIRECT_ON = LEFT_UP | LEFT_DOWN | LEFT_LEFT | LEFT_RIGHT;

				// 右アナログ
				public static uint RIGHT_UP          = 0x10;					// 右上
				public static uint RIGHT_DOWN   = 0x20;					// 右下
				public static uint RIGHT_LEFT        = 0x40;					// 右左
				public static uint RIGHT_RIGHT   = 0x80;					// 右右
				//上四つを１つにまとめた物
				public static uint RIGHT_DIRECT_ON = RIGHT_UP | RIGHT_DOWN | RIGHT_LEFT | RIGHT_RIGHT;
 
				// 攻撃1	
				public static uint BUTTON_ATTACK1 = 0x100;
				// 攻撃2	
				public static uint BUTTON_ATTACK2 = 0x200;


				// STARTボタン					
				public static uint START = 0x4000;
				// SELECTボタン
				public static uint SELECT = 0x8000;


				// キー押下情報
				public uint m_keyStatus = 0;
				public Vector2 m_padLeftStatus = new Vector2();
				public Vector2 m_padRightStatus = new Vector2();

				/// <summary>
				/// Copies all three fields; Vector2 is a struct, so this controller gets its own
				/// stick values rather than a shared reference.
				/// </summary>
				public void Copy( Controller controller )
				{
						this.m_keyStatus = controller.m_keyStatus;
						this.m_padLeftStatus = controller.m_padLeftStatus;
						this.m_padRightStatus = controller.m_padRightStatus;
				}
				/// <summary>
				/// Clears every button bit and centers both sticks.
				/// </summary>
				public void Reset()
				{
						m_keyStatus = 0;
						m_padLeftStatus = new Vector2( 0, 0 );
						m_padRightStatus = new Vector2( 0, 0 );
				}
		}
}
