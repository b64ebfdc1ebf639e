/*
 * Drives a TaskManager built on its own, outside the game. Add initializes a task and keeps the
 * order in which tasks were added, and only character tasks also go into the draw list.
 */
using SampleGame;
using Xunit;

public class TaskManagerTests
{
	// A character task that counts its calls; a sprite, so the game tests can draw it too.
	internal class CountTask : SpriteCharacterTask
	{
		public int m_initialized;
		public int m_executed;
		public override void Initialize() { m_initialized++; }
		public override void Execute() { m_executed++; }
	}

	[Fact]
	public void AddExecuteAndRemoveFromBothLists()
	{
		TaskManager manager = new TaskManager();
		CountTask character = new CountTask();
		Task plain = new Task();
		manager.Add( character );
		manager.Add( plain );

		Assert.Equal( 1, character.m_initialized );
		Assert.Equal( new Task[] { character, plain }, manager );
		Assert.Equal( new CharacterTask[] { character }, manager.m_drawList );

		manager.Execute();
		Assert.Equal( 1, character.m_executed );

		character.m_exist = false;
		// A task whose m_exist is false is not executed; it is removed from both lists, so
		// m_executed stays 1 and only the plain task is left.
		manager.Execute();
		Assert.Equal( 1, character.m_executed );
		Assert.Equal( new Task[] { plain }, manager );
		Assert.Empty( manager.m_drawList );
	}
}
