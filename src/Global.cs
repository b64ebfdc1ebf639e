/*
 * Holds the single shared game, input, task and sound objects, plus the screen sizes that sprite
 * scaling uses. Initialize has to run before tasks are created because it sets up the content
 * loaders, and Execute runs once per update in a fixed order: input, then tasks, then sound.
 */
using Microsoft.Xna.Framework;

namespace SampleGame
{
		static public class Global
		{
				//Gameクラス
				public static SampleGame m_game = null;
				//コントローラ
				public static Controller m_controller = new Controller();
				//入力管理クラス
				public static InputManager m_inputManager = new InputManager();
				//タスク管理クラス
				public static TaskManager		m_taskManager = new TaskManager();
				//現在のウィンドウサイズ（ゲーム起動時に決定される）
				public static Vector2 m_screenSize = new Vector2();
				//ゲームで基本としているウィンドウサイズ(固定値を入れる)
				public static Vector2 m_screenNormalSize = new Vector2( 800 , 600);
				//サウンド管理クラス
				public static SoundManager m_soundManager = new SoundManager();

				public static int Initialize( SampleGame game )
				{
						//ゲームクラス指定
						m_game = game;

						// Modelを表示するための共通情報
						if ( ModelTool.Initialize( game.content ) == false )
						{
								// Negative codes tell which setup step failed; SampleGame exits on
								// any result other than 1.
								return -1;
						}
						// スプライトを表示するための共通情報
						if ( SpriteTool.Initialize( game.content, game.graphics.GraphicsDevice ) == false )
						{
								return -2;
						}

						// The preferred back-buffer size becomes the current screen size that
						// WindowNormalize scales to.
						m_screenSize.X	= game.graphics.PreferredBackBufferWidth;
						m_screenSize.Y = game.graphics.PreferredBackBufferHeight;

						DrawManager.SetCoordinate( game.Window.ClientBounds );

						//サウンドの初期化
						//サウンドを使用しないならばここは呼ばなくても良い。
						m_soundManager.Initialize();

						return 1;
				}


				/// <summary>
				/// 毎フレームの実行処理
				/// </summary>
				/// <returns></returns>
				public static int Execute()
				{
						//入力情報の取得
						m_inputManager.Execute();

						//タスクの実行
						m_taskManager.Execute();

						//サウンド・音楽などの処理
						m_soundManager.Execute();

						return 1;
				}
		}
}
