/*
 * Calls two scaling helpers directly, with known inputs.
 */
using Microsoft.Xna.Framework;
using SampleGame;
using Xunit;

public class MathToolTests
{
	[Fact]
	public void WindowNormalizeScalesFromTheBaseSize()
	{
		Vector2 screenSize = Global.m_screenSize;
		Global.m_screenSize = new Vector2( 1600, 960 );
		try
		{
			// Scale is 1600/800 = 2 across and 960/600 = 1.6 down, so (100,50,50,25) becomes
			// (200,80,100,40).
			Assert.Equal( new Rectangle( 200, 80, 100, 40 ), SpriteCharacterTask.WindowNormalize( new Rectangle( 100, 50, 50, 25 ) ) );
		}
		finally
		{
			Global.m_screenSize = screenSize;
		}
	}

	[Fact]
	public void TranslatePointOfAnEmptySourceRangeIsZero()
	{
		Assert.Equal( 0f, MathTool.TranslatePoint( 0, 1600, 100, 100, 150 ) );
	}
}
