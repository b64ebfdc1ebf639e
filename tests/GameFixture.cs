using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// Global holds one controller, task list and sound manager, so tests run one at a time; the test
// of the start runs first and the one that ends the game last.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
[assembly: TestCaseOrderer( "StartFirstExitLast", "SampleGame.Tests" )]

// The one running SampleGame, started as Program starts it, stepped a frame at a time under Xvfb.
public class GameFixture : IDisposable
{
	public SampleGame.SampleGame m_game = new SampleGame.SampleGame();

	public GameFixture()
	{
		// One Update for each frame that a test runs, however long the test takes.
		m_game.IsFixedTimeStep = false;
		m_game.RunOneFrame();
	}

	// Sets the keys held as SDL's key events would (shared/PLATFORM.md).
	public static void Hold( params Keys[] keys )
	{
		typeof( Keyboard ).GetMethod( "SetKeys", BindingFlags.NonPublic | BindingFlags.Static )
			.Invoke( null, new object[] { new List<Keys>( keys ) } );
	}

	public void Frame( params Keys[] keys )
	{
		Hold( keys );
		m_game.RunOneFrame();
		Hold();
	}

	public Color[] BackBuffer()
	{
		Color[] pixels = new Color[m_game.GraphicsDevice.PresentationParameters.BackBufferWidth * m_game.GraphicsDevice.PresentationParameters.BackBufferHeight];
		m_game.GraphicsDevice.GetBackBufferData( pixels );
		return pixels;
	}

	public void Dispose()
	{
		m_game.Dispose();
	}
}

[CollectionDefinition( "game" )]
public class GameCollection : ICollectionFixture<GameFixture>
{
}

public class StartFirstExitLast : ITestCaseOrderer
{
	public IEnumerable<T> OrderTestCases<T>( IEnumerable<T> testCases ) where T : ITestCase
	{
		return testCases.OrderBy( test => test.TestMethod.Method.Name.StartsWith( "Start" ) ? 0 : test.TestMethod.Method.Name.StartsWith( "Exit" ) ? 2 : 1 );
	}
}
