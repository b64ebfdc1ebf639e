using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace SampleGame
{
		public partial class InputManager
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
		}
}
