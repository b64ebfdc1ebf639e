using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SampleGame;
using Xunit;

public class InputManagerTests
{
	[Theory]
	// Arrows: left stick; Up wins over Down, Right over Left.
	[InlineData( new[] { Keys.Up, Keys.Down, Keys.Left }, 0x01u | 0x04u, -1f, 1f, 0f, 0f )]
	[InlineData( new[] { Keys.Right, Keys.Left }, 0x08u, 1f, 0f, 0f, 0f )]
	// NumPad: right stick; 2 is read after 8 and 4 after 6, so they win.
	[InlineData( new[] { Keys.NumPad8, Keys.NumPad2, Keys.NumPad6, Keys.NumPad4 }, 0x20u | 0x40u, 0f, 0f, -1f, -1f )]
	[InlineData( new[] { Keys.NumPad8, Keys.NumPad6 }, 0x10u | 0x80u, 0f, 0f, 1f, 1f )]
	// Enter: START, W: SELECT, Z: ATTACK1, C: ATTACK2, all held together.
	[InlineData( new[] { Keys.Enter, Keys.W, Keys.Z, Keys.C }, 0x4000u | 0x8000u | 0x100u | 0x200u, 0f, 0f, 0f, 0f )]
	// Nothing held: the released gamepad is read and last frame's input is gone.
	[InlineData( new Keys[0], 0u, 0f, 0f, 0f, 0f )]
	public void ExecuteTurnsHeldKeysIntoController( Keys[] keys, uint status, float leftX, float leftY, float rightX, float rightY )
	{
		GameFixture.Hold( keys );
		Global.m_inputManager.Execute();
		GameFixture.Hold();

		Assert.Equal( status, Global.m_controller.m_keyStatus );
		Assert.Equal( new Vector2( leftX, leftY ), Global.m_controller.m_padLeftStatus );
		Assert.Equal( new Vector2( rightX, rightY ), Global.m_controller.m_padRightStatus );
	}
}
