using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SampleGame
{
		/// <summary>
		/// This is the main type for your game
		/// </summary>
		public class SampleGame : Microsoft.Xna.Framework.Game
		{
				public GraphicsDeviceManager graphics;
				public ContentManager content;
				
				
				/// <summary>
				/// Constructor
				/// </summary>
				public SampleGame()
						: base()
				{
						//ウィンドウ生成
						graphics = new GraphicsDeviceManager( this );
						//コンテンツマネージャ
						content = new ContentManager( Services );
				}


				/// <summary>
				/// Initialize
				/// </summary>
				protected override void Initialize()
				{
						//ゲームの初期化
						if ( Global.Initialize( this ) != 1 )
						{
								Exit();
								return;
						}

						//サウンド再生
						Global.m_soundManager.Play( SoundID.BGM1 );




						
						//プレイヤータスク作成
						PlayerTask task = new PlayerTask();
						//タスクを登録すると自動でdrawListにも登録される
						Global.m_taskManager.Add( task );


						EnergyGageTask eg = new EnergyGageTask();
						Global.m_taskManager.Add( eg );

						LogoTask logo = new LogoTask();
						// The position is in 800x600 base coordinates and is scaled to the window
						// when drawn.
						logo.SetCoordinate( new Point( 600,540 ) );

						Global.m_taskManager.Add( logo );




						base.Initialize();

				}

				/// <summary>
				/// LoadContent
				/// </summary>
				protected override void LoadContent()
				{
				}

				/// <summary>
				/// UnloadContent
				/// </summary>
				protected override void UnloadContent()
				{
						content.Unload();
				}


				/// <summary>
				/// Allows the game to run logic such as updating the world,
				/// checking for collisions, gathering input, and playing audio.
				/// </summary>
				/// <param name="gameTime">Provides a snapshot of timing values.</param>
				protected override void Update( GameTime gameTime )
				{
						//ゲームの終了チェック
						if ( GamePad.GetState( PlayerIndex.One ).Buttons.Back == ButtonState.Pressed )
						{
								Exit();
						}

						// Each frame runs input first, then tasks, then sound, so tasks see this
						// frame's input.
						Global.Execute();
			

						base.Update( gameTime );						
				}


				/// <summary>
				/// Draw
				/// </summary>
				/// <param name="gameTime"></param>
				protected override void Draw( GameTime gameTime )
				{
						// The screen is cleared before models and then sprites are drawn on top.
						graphics.GraphicsDevice.Clear( Color.Black );

						//グラフィクスデバイス
						DrawManager.Draw(graphics.GraphicsDevice);
						base.Draw( gameTime );
				}
		}
}
