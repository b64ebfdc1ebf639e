/*
 * Steps the one shared running game a frame at a time and checks its task lists, sounds and
 * back-buffer pixels. The tests share game state: the player's position, the shots in flight and
 * any tasks a test adds all carry over to the next test. StartFirstExitLast runs the Start test
 * first and the Exit test last, with the rest in between. Player finds the player task, OnScreen
 * maps a world position to a pixel, and At reads that pixel from the array BackBuffer returns.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SampleGame;
using Xunit;

// Through the running game, a frame at a time, as Global.Execute and DrawManager join the tasks.
[Collection( "game" )]
public class GameTests
{
	readonly GameFixture m_fixture;

	public GameTests( GameFixture fixture )
	{
		m_fixture = fixture;
	}

	static PlayerTask Player()
	{
		// Single throws unless the task list holds exactly one PlayerTask, so a lost or duplicated
		// player fails the test at once.
		return Global.m_taskManager.OfType<PlayerTask>().Single();
	}

	Color At( Color[] pixels, int x, int y )
	{
		// The back buffer is stored row by row: at width 800, pixel (16,6) is index 6*800+16 =
		// 4816.
		return pixels[y * m_fixture.m_game.GraphicsDevice.PresentationParameters.BackBufferWidth + x];
	}

	Point OnScreen( Vector3 position )
	{
		Vector3 point = m_fixture.m_game.GraphicsDevice.Viewport.Project( position, DrawManager.m_projection, DrawManager.m_camera, Matrix.Identity );
		return new Point( (int)point.X, (int)point.Y );
	}

	[Fact]
	public void StartRegistersTheTasksPlaysBgm1AndDrawsThem()
	{
		// The fixture has already run one frame; this one makes sure the back buffer holds a drawn
		// frame before it is read.
		m_fixture.Frame();

		Assert.Single( Global.m_taskManager.OfType<EnergyGageTask>() );
		Assert.Single( Global.m_taskManager.OfType<LogoTask>() );
		Assert.True( Global.m_soundManager[SoundID.BGM1].m_cue.IsPlaying );

		// The window is 800x480: sprites are scaled from the 800x600 base by 1 and 0.8.
		Color[] pixels = m_fixture.BackBuffer();
		Point player = OnScreen( Player().m_centerPosition );
		Color box = At( pixels, player.X, player.Y );
		// A colour with high red and green and low blue passes; the colour is the failure message.
		Assert.True( box.R > 150 && box.G > 150 && box.B < 100, box.ToString() );
		// Ten gauge pieces of 32x16 from (16,8).
		Assert.Equal( Color.Blue, At( pixels, 16, 6 ) );
		// Ten 32-wide pieces from x 16 end before x 336, so 335 is the last blue column and 337 is
		// past the gauge.
		Assert.Equal( Color.Blue, At( pixels, 335, 17 ) );
		Assert.Equal( Color.Black, At( pixels, 337, 10 ) );
		// The 160x40 logo at (600,540).
		Assert.Equal( Color.Red, At( pixels, 600, 432 ) );
		// The logo spans x 600 to 760 and y 540*0.8 = 432 to 580*0.8 = 464, so 759 and 463 are
		// inside and 761 is outside.
		Assert.Equal( Color.Red, At( pixels, 759, 463 ) );
		Assert.Equal( Color.Black, At( pixels, 761, 450 ) );
	}

	[Fact]
	public void LeftAndRightMoveThePlayerTenAFrameWithinSixHundred()
	{
		float x = Player().m_centerPosition.X;
		m_fixture.Frame( Keys.Left );
		// Left adds 10 to X but never goes past 600, and the player may already be at 600 from an
		// earlier test, so the check uses Min.
		Assert.Equal( System.Math.Min( x + 10, 600 ), Player().m_centerPosition.X );
		// 130 frames of 10 cover 1300, more than the 1200 from -600 to 600, so the limit is
		// reached from any start.
		for ( int i = 0; i < 130; i++ )
		{
			m_fixture.Frame( Keys.Left );
		}
		Assert.Equal( 600, Player().m_centerPosition.X );

		m_fixture.Frame( Keys.Right );
		// One Right frame from 600 gives 600 - 10 = 590.
		Assert.Equal( 590, Player().m_centerPosition.X );
		for ( int i = 0; i < 130; i++ )
		{
			m_fixture.Frame( Keys.Right );
		}
		Assert.Equal( -600, Player().m_centerPosition.X );
	}

	[Fact]
	public void ZFiresAShotEachTenFramesThatFliesAwayAndIsRemoved()
	{
		// Ten frames with no keys held put at least ten frames since any earlier shot, so the next
		// Z press fires.
		for ( int i = 0; i < 10; i++ )
		{
			m_fixture.Frame();
		}
		Vector3 player = Player().m_centerPosition;

		m_fixture.Frame( Keys.Z );
		PlayerShotTask shot = Global.m_taskManager.OfType<PlayerShotTask>().Single();
		// The shot starts 50 lower than the player and 100 further along Z.
		Assert.Equal( player + new Vector3( 0, -50, 100 ), shot.m_centerPosition );
		Assert.Contains( shot, Global.m_taskManager.m_drawList );
		Assert.True( Global.m_soundManager[SoundID.ShipMissile].m_cue.IsPlaying );

		for ( int i = 0; i < 9; i++ )
		{
			m_fixture.Frame( Keys.Z );
		}
		Assert.Single( Global.m_taskManager.OfType<PlayerShotTask>() );
		// Each frame moves the shot 40 along Z and turns it 0.085 about Z: after nine frames that
		// is 100 + 360 ahead and 0.765, checked to four decimals.
		Assert.Equal( player.Z + 100 + 9 * 40, shot.m_centerPosition.Z );
		Assert.Equal( 9 * 0.085f, shot.m_rotate.Z, 4 );
		// The tenth Z frame after the first shot fires the second.
		m_fixture.Frame( Keys.Z );
		Assert.Equal( 2, Global.m_taskManager.OfType<PlayerShotTask>().Count() );

		// A hundred more frames move the shot a further 4000 along Z, and by then it is gone from
		// both lists.
		for ( int i = 0; i < 100; i++ )
		{
			m_fixture.Frame();
		}
		Assert.DoesNotContain( shot, Global.m_taskManager );
		Assert.DoesNotContain( shot, Global.m_taskManager.m_drawList );
		Assert.Empty( Global.m_taskManager.OfType<PlayerShotTask>() );
	}

	[Fact]
	public void ATaskThatMustNotExecuteStaysRegisteredAndDrawn()
	{
		TaskManagerTests.CountTask task = new TaskManagerTests.CountTask();
		task.m_execute = false;
		task.SetTexture( "Sprite/Logo" );
		// The rectangle is scaled only vertically: x 300 to 320 and y 160 to 176, so (319,175) is
		// red and (321,175) is black.
		task.SetCoordinate( new Rectangle( 300, 200, 20, 20 ) );
		Global.m_taskManager.Add( task );

		m_fixture.Frame();
		Assert.Equal( 0, task.m_executed );
		Assert.Contains( task, Global.m_taskManager );
		Color[] pixels = m_fixture.BackBuffer();
		Assert.Equal( Color.Red, At( pixels, 319, 175 ) );
		Assert.Equal( Color.Black, At( pixels, 321, 175 ) );

		// Clearing m_exist and running a frame removes the task, so later tests sharing the game
		// do not draw it.
		task.m_exist = false;
		m_fixture.Frame();
	}

	[Fact]
	public void TasksMadeWithATaskNumberAreDrawnAndRemovedAsTheOthers()
	{
		SpriteCharacterTask sprite = new SpriteCharacterTask( Task.ID.LOGO, 1 );
		sprite.SetTexture( "Sprite/Logo" );
		sprite.SetCoordinate( new Point( 300, 300 ) );
		ModelCharacterTask model = new ModelCharacterTask( Task.ID.PLAYER_SHOT, 1 );
		model.m_model = ModelTool.LoadModel( "Model/PlayerShot" );
		model.SetCoordinate( new Vector3( 0, 300, 1000 ), new Vector3( 15, 15, 15 ) );
		CharacterTask character = new CharacterTask( Task.ID.DEFAULT, 1 );
		// A task that is no character is in the task list only: drawing counts the draw list.
		Task plain = new Task( Task.ID.DEFAULT, 1 );
		Global.m_taskManager.Add( plain );
		Global.m_taskManager.Add( sprite );
		Global.m_taskManager.Add( model );
		Global.m_taskManager.Add( character );
		// The model's position is already set, so its pixel can be found before the frame is
		// drawn.
		Point modelOnScreen = OnScreen( model.m_centerPosition );

		// The sprite takes the texture's 160x40 size.
		m_fixture.Frame();
		Color[] pixels = m_fixture.BackBuffer();
		// At (300,300) the 160x40 sprite covers x 300 to 460 and y 240 to 272, so (459,271) is its
		// last pixel.
		Assert.Equal( Color.Red, At( pixels, 459, 271 ) );
		Assert.NotEqual( Color.Black, At( pixels, modelOnScreen.X, modelOnScreen.Y ) );
		Assert.Equal( 15, model.GetHitRadius() );

		// All four are cleared together so one frame removes them; the black pixels afterwards
		// show the sprite and the model are no longer drawn.
		sprite.m_exist = model.m_exist = character.m_exist = plain.m_exist = false;
		m_fixture.Frame();
		pixels = m_fixture.BackBuffer();
		Assert.Equal( Color.Black, At( pixels, 459, 271 ) );
		Assert.Equal( Color.Black, At( pixels, modelOnScreen.X, modelOnScreen.Y ) );
		Assert.DoesNotContain( character, Global.m_taskManager.m_drawList );
		Assert.DoesNotContain( plain, Global.m_taskManager );
	}

	[Fact]
	public void ExitUnloadsTheContent()
	{
		// The player's vertex buffer is taken before Exit; the frame after Exit unloads the
		// content, which disposes it.
		Microsoft.Xna.Framework.Graphics.VertexBuffer vertices = Player().m_model.Meshes[0].MeshParts[0].VertexBuffer;
		m_fixture.m_game.Exit();
		m_fixture.m_game.RunOneFrame();
		Assert.True( vertices.IsDisposed );
	}
}
