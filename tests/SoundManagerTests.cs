/*
 * Each test builds its own SoundManager, initializes it and calls Execute on a timer, as a frame
 * loop would. The tests then check the items SoundManager registered: their type, format, loop
 * count, play count and current cue. Looping, ending, stopping and unknown IDs are each tested
 * separately.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Audio;
using SampleGame;
using Xunit;

// Through the committed XACT files, with OpenAL on the stand-in sound card (stubs/alsoft.conf),
// in the game's collection, as disposing the game shuts OpenAL down.
[Collection( "game" )]
public class SoundManagerTests
{
	static SoundManager Initialized()
	{
		SoundManager sound = new SoundManager();
		// Initialize is expected to return 1 here.
		Assert.Equal( 1, sound.Initialize() );
		return sound;
	}

	// Runs Execute each 10 ms, as the game does each frame, until done or the time is up.
	static void ExecuteFor( SoundManager sound, double seconds, Func<bool> done )
	{
		Stopwatch watch = Stopwatch.StartNew();
		// The loop ends on whichever comes first, the done check or the time limit.
		while ( watch.Elapsed.TotalSeconds < seconds && !done() )
		{
			sound.Execute();
			System.Threading.Thread.Sleep( 10 );
		}
	}

	[Fact]
	public void Bgm1IsRegisteredToLoopAndPlaysAgainAfterItsWaveEnds()
	{
		SoundManager sound = Initialized();
		SoundItem bgm = sound[SoundID.BGM1];
		// BGM1 is registered with a loop count of 0, and the rest of the test shows it playing
		// again after its wave ends.
		Assert.Equal( (SoundType.BGM, SoundDataFormatType.WAV, 0), (bgm.m_type, bgm.m_dataFormatType, bgm.m_loopCount) );

		sound.Play( SoundID.BGM1 );
		Cue first = bgm.m_cue;
		Assert.True( first.IsPlaying );

		// The wait lasts up to three seconds for the second play, which also brings a new Cue
		// object.
		ExecuteFor( sound, 3, () => bgm.m_playCount == 2 );
		Assert.Equal( 2, bgm.m_playCount );
		Assert.NotSame( first, bgm.m_cue );
		Assert.True( bgm.m_cue.IsPlaying );
		sound.Stop( SoundID.BGM1 );
	}

	[Fact]
	public void ShipMissilePlaysOnce()
	{
		SoundManager sound = Initialized();
		SoundItem missile = sound[SoundID.ShipMissile];
		Assert.Equal( (SoundType.SE, 1), (missile.m_type, missile.m_loopCount) );

		sound.Play( SoundID.ShipMissile );
		Assert.True( missile.m_cue.IsPlaying );
		// The missile sound is over within 0.6 seconds, and with a loop count of 1 it is not
		// played again.
		ExecuteFor( sound, 0.6, () => false );
		Assert.True( missile.m_cue.IsStopped );
		Assert.Equal( 1, missile.m_playCount );
	}

	[Fact]
	public void StopLeavesBgm1Stopped()
	{
		SoundManager sound = Initialized();
		sound.Play( SoundID.BGM1 );
		Cue playing = sound[SoundID.BGM1].m_cue;

		sound.Stop( SoundID.BGM1 );
		ExecuteFor( sound, 1.3, () => false );
		Assert.True( playing.IsStopped );
		// After Stop and further Execute calls, the item has no cue left.
		Assert.Null( sound[SoundID.BGM1].m_cue );
	}

	[Fact]
	public void PlayAndStopOfAnIdNeverAddedDoNothing()
	{
		SoundManager sound = Initialized();
		sound.Play( (SoundID)99 );
		sound.Stop( (SoundID)99 );
		// An unknown ID adds no item: only BGM1 and ShipMissile remain, and neither has a cue.
		Assert.Equal( 2, sound.Count );
		Assert.All( sound.Values, item => Assert.Null( item.m_cue ) );
	}
}
